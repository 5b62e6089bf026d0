/*
 * Extends the XML settings store with two database configurations, filled on construction from
 * group V8DBConfig (current) and group V7DBConfig (previous). With a file name, the base
 * constructor loads the file first, so both configurations read the loaded values. The first
 * instance created becomes QKSeikyuProperties.Default, which hides the base Default; later
 * instances leave it unchanged.
 */
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;

namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties
{
#pragma warning disable 0693

	/// <summary>
	/// プロパティアクセスオブジェクト。プログラム毎のプロパティ構造が異っていても
	/// ある程度はアクセス、読み書きができる
	/// </summary>
	public class QKSeikyuProperties : PropertiesBase
	{
		// プロパティは静的なファイルに依存しないようなアクセスができるようにしている
		static new public QKSeikyuProperties Default;


		public JALREMEXCurrDBConfig CurrDBConfig;
		public JALREMEXPrevDBConfig PrevDBConfig;

		public bool ShowNoDataMessage;

		static QKSeikyuProperties()
		{
		}


		public QKSeikyuProperties()
		{
			this.CurrDBConfig = new JALREMEXCurrDBConfig(this);
			this.PrevDBConfig = new JALREMEXPrevDBConfig(this);
			this.ReadXMLValues();
			if (QKSeikyuProperties.Default == null)
				QKSeikyuProperties.Default = this;
		}

		public QKSeikyuProperties(string fileName)
			: base(fileName)
		{
			this.CurrDBConfig = new JALREMEXCurrDBConfig(this);
			this.PrevDBConfig = new JALREMEXPrevDBConfig(this);
			this.ReadXMLValues();
			if (QKSeikyuProperties.Default == null)
				QKSeikyuProperties.Default = this;

		}

		private void ReadXMLValues()
		{
			CurrDBConfig.ReadFromProperties(this, "V8DBConfig");
			PrevDBConfig.ReadFromProperties(this, "V7DBConfig");
		}
	}
#pragma warning restore 0693
}
