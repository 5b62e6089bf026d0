/*
 * Stores string settings in XML under a doc element: each group is a properties element with an id
 * attribute, holding property elements with an id per key and the value as their text. SetValue
 * creates missing group and key elements, while GetValue and RemoveValue find them by XPath. Load
 * and Save read and write the whole document at FileName. Saved becomes true after a successful
 * Load or Save and false after a failed Load; SetValue does not change it.
 */
using System;
using System.Xml;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
	#region 使い方

	// File.Existで、ファイルがあるかないかをチェック
	// あったら　new PropertiesBase(fileName);で、読み込んで構築
	// なかったら、自分でnewして構築した後に、保存する

	#endregion


	/// <summary>
	/// プロパティアクセスオブジェクト。プログラム毎のプロパティ構造が異っていても
	/// ある程度はアクセス、読み書きができる
	/// </summary>
	public class PropertiesBase
	{
		/// <summary>
		/// The static constructor creates Default as an empty document; it is never loaded from a
		/// file here.
		/// </summary>
		static public PropertiesBase Default;
        


		static PropertiesBase()
		{
			Default = new PropertiesBase();
		}

		public string FileName { get; set; }
		public bool Saved { get; set; }

		public XmlDocument doc;
		public XmlElement root;

		public PropertiesBase()
		{
			this.Saved = false;
			this.InitDocument();
		}

		/// <summary>
		/// The empty document is built first, so a failed Load still leaves a usable empty store
		/// with Saved false and FileName set, and a later Save then writes to that path.
		/// </summary>
		public PropertiesBase(string fileName)
		{
			this.InitDocument();
			this.Load(fileName);
		}

		protected virtual void InitDocument()
		{
			// XmlDocument オブジェクトを作成
			this.doc = new XmlDocument();
			XmlDeclaration decl = doc.CreateXmlDeclaration ( "1.0", "UTF-8", "no" );
			doc.AppendChild ( decl );
			this.root = doc.CreateElement("doc");
			doc.AppendChild(this.root);
		}

		public virtual void Load(string fileName)
		{
			this.FileName = fileName;
			// XmlDocument オブジェクトを作成
			try
			{
				var tmpDoc = new XmlDocument();
				// A null XmlResolver stops loading from fetching external DTDs or entities that
				// the file refers to.
				tmpDoc.XmlResolver = null;
				tmpDoc.Load(fileName);
				// doc and root are replaced only after the whole file has loaded, so a failed load
				// keeps the previous document.
				this.root = tmpDoc.DocumentElement;
				this.doc = tmpDoc;
				this.Saved = true;
			}
			catch(Exception)
			{
				// うまく読み込めなかった場合、保存されていない状態になる
				this.Saved = false;
			}
		}

		public virtual void Save()
		{
			this.Save(this.FileName);
		}

		public virtual void Save(string fileName)
		{
			this.FileName = fileName;

			try
			{
				doc.Save(fileName);
				this.Saved = true;
			}
			catch(System.Exception e)
			{
				throw e;
			}
		}

		public virtual void SetValue(string group, string key, string value)
		{
			if(doc == null)
				return;

			// group and key are embedded inside double-quoted XPath literals, so neither may
			// contain a double quote.
			XmlElement g = doc.SelectSingleNode(string.Format("//doc/properties[@id=\"{0}\"]", group)) as XmlElement;
			if(g==null)
			{
				g = doc.CreateElement("properties");
				var attr = doc.CreateAttribute("id");
				attr.Value = group;
				g.Attributes.Append(attr);
				this.root.AppendChild(g);
			}
			XmlElement p = g.SelectSingleNode(string.Format("property[@id=\"{0}\"]", key)) as XmlElement;
			if(p==null)
			{
				p = doc.CreateElement("property");
				XmlAttribute attr = doc.CreateAttribute("id");
				attr.Value = key;
				p.Attributes.Append(attr);
				g.AppendChild(p);
			}
			// Setting InnerText replaces any value the key already had.
			p.InnerText = value;
		}

		public virtual void RemoveValue(string group, string key)
		{
			var g = this.GetGroupNode(group);
			if(g != null)
			{
				var p = this.GetKeyNode(g, key);
				if(p != null)
				{
					// Only the key element is removed; its group element stays even if it becomes
					// empty.
					g.RemoveChild(p);
				}
			}
		}

		protected XmlNode GetGroupNode(string group)
		{
			string query = string.Format("//doc/properties[@id={0}]", "\"" + group + "\"");
			var g = doc.SelectSingleNode(query);
			return g;
		}

		protected XmlNode GetKeyNode(XmlNode g, string key)
		{
			string query = string.Format("property[@id={0}]", "\"" + key + "\"");
			XmlNode p = g.SelectSingleNode(query);
			return p;
		}

		protected XmlNode GetKeyNode(string group, string key)
		{
			var g = this.GetGroupNode(group);
			var p = (g != null) ? this.GetKeyNode( g, key) : null;
			return p;
		}

		public virtual string GetValue(string group, string key)
		{
			var p = this.GetKeyNode(group, key);
			// A missing group or key gives null, while a key set to an empty string gives an empty
			// string.
			if (p == null)
				return null;
			return p.InnerText;
		}

	}
}
