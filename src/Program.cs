/*
 * Starts the application. It sets up visual styles, decides debug mode from the keys held at
 * launch, and loads settings from qkseikyuproperties.xml in the startup folder. It then loads the
 * database connection information and runs the main menu until that form closes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;
using System.IO;
using TORVELIA.JALREMEX.QK8Seikyu4.common;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    static class Program
    {
        /// <summary>
        /// Set once at startup and true only when Shift and Ctrl are both held; Shift alone masks
        /// to Shift, which differs from Shift|Control, so it stays false.
        /// </summary>
        public static Boolean DebugMode = false;
        
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //デバッグモードで実行するかのチェック（ShiftとCtrlが同時に押されているか）
            DebugMode = ((Control.ModifierKeys & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control));

            // 設定ファイルの読み込み
            string settingFile = Path.Combine(Application.StartupPath, "qkseikyuproperties.xml");
            QKSeikyuProperties.Default = new QKSeikyuProperties(settingFile);

            // データベース接続情報を読み込む
            DB.InitConnectionInfos();

            // 処理メニュー画面を開く
            Application.Run(new MainMenu());
        }

        /// <summary>
        /// リリースビルド時のバージョン文字列を取得する
        /// （例えば、"1.3.6.14378" ではなく "1.3.6" を返す）
        /// </summary>
        /// <returns></returns>
        public static string GetVersionString()
        {
            // A version that is not four dot-separated numbers, such as "1.3.6", comes back
            // unchanged, and any exception also leaves the full ProductVersion.
            string ret = Application.ProductVersion;

            try
            {
                Regex re = new Regex(@"^([0-9]+\.[0-9]+\.[0-9]+)\.[0-9]+$");
                if (re.IsMatch(ret))
                {
                    ret = re.Matches(Application.ProductVersion)[0].Groups[1].Value;
                }
            }
            catch (Exception)
            {
                // no handling
            }
            return ret;
        }
    }
}
