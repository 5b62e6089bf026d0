/*
 * Holds the display names and settings file name for one program version and builds explanatory
 * texts from them for the database settings screens. The static constructor creates two fixed
 * instances, Old and Cur. GetFrameText adds （旧） to the frame title only when IsCurrentVersion is
 * false, as it is for Old.
 */
namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
	/// <summary>
	/// 給管鳥データベースの設定で使われる文言情報
	/// </summary>
	public class QKNPGInfo
	{
		public string ProgramName;
		public string SettingFileName;
		public string LongName;
		public bool IsCurrentVersion;
		static public QKNPGInfo Old;
		static public QKNPGInfo Cur;


		static QKNPGInfo()
		{
			Old = new QKNPGInfo("給管鳥7", "property.xml", "給管鳥Ver.7", false);
			Cur = new QKNPGInfo("給管鳥8", "property.xml", "給管鳥Ver.8", true);
		}

		public QKNPGInfo(string programName, string settingFileName, string longName, bool isCurrentVersion)
		{
			this.ProgramName = programName;
			this.SettingFileName = settingFileName;
			this.LongName = longName;
			this.IsCurrentVersion = isCurrentVersion;
		}

		public string GetDBSettingExplanationText()
		{

			return string.Format("・{0}のデータベース設定と同じ内容を設定してください。", ProgramName);
		}

		public string GetSettingFileExplanationText()
		{
			return string.Format("　※{0}の設定ファイルは、{0}インストール先フォルダにある {1} です。", ProgramName, SettingFileName);
		}

		public string GetFrameText()
		{
			return string.Format("{0}{1} データベースの設定", LongName, IsCurrentVersion ? "" : "（旧）");
		}

	}
}
