/*
 * Opens MainMenu the way the program starts and checks three things: first-run behaviour, how the
 * database check result shows on the menu, and how close buttons and ExplainingLabel clicks move
 * between the menu and the setting screen. OpenMenu, which SettingFormTests also uses, reloads the
 * connection info, then shows the menu while answering any message boxes. It then waits for the
 * DBCheckWorker background check before returning, so assertions see the finished result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;
using Xunit;
using MainMenu = TORVELIA.JALREMEX.QK8Seikyu4.MainMenu;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// 起動（処理メニュー）と、閉じるボタン・ボタンと連動する説明文
    /// </summary>
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            Stand.CloseForms();
        }

        /// <summary>Program.Main と同じ手順で処理メニューを開き、接続確認の終了を待つ。</summary>
        public static MainMenu OpenMenu(out System.Collections.Generic.List<string> messages)
        {
            // Builds the connection info from the QKSeikyuProperties.Default the test has just
            // set.
            DB.InitConnectionInfos();
            var menu = new MainMenu();
            // Only boxes that appear while Show runs are recorded and answered here.
            messages = Dialogs.Answer(() => menu.Show());
            var worker = Stand.Field<BackgroundWorker>(menu, "DBCheckWorker");
            // The check runs in the background, so the button state and status label are only
            // final once the worker is no longer busy.
            Stand.WaitUntil(() => !worker.IsBusy);
            return menu;
        }

        [Fact]
        public void FirstRun_SaysSoAndOpensTheSettingScreen()
        {
            // A new, empty settings file makes this a first run, which leads to the message that
            // the setting screen will open.
            QKSeikyuProperties.Default = new QKSeikyuProperties(Stand.TempFile(".xml"));

            System.Collections.Generic.List<string> messages;
            var menu = OpenMenu(out messages);

            Assert.StartsWith("給管鳥請求入金額管理ツール Ver.4 (v", menu.Text);
            Assert.Equal(new[] { "初期設定画面を開きます。" }, messages);
            Assert.Single(Application.OpenForms.OfType<JALREMEXSettingForm>());
        }

        [Fact]
        public void DatabaseCheck_EnablesZandakaListOnlyWithTheToolTables()
        {
            Stand.Fresh();
            System.Collections.Generic.List<string> messages;
            var menu = OpenMenu(out messages);
            Assert.Empty(messages);
            Assert.True(Stand.Field<Button>(menu, "btnZandaka").Enabled);
            Assert.True(string.IsNullOrEmpty(Stand.Field<ToolStripStatusLabel>(menu, "DBStatusLabel").Text));
            menu.Close();

            // Ver.8 の設定が、ツール用テーブルのないデータベースを指している
            Stand.UseSettings(Stand.DatabasePath(7));
            menu = OpenMenu(out messages);
            Assert.False(Stand.Field<Button>(menu, "btnZandaka").Enabled);
            // The status label puts a version prefix before the DBStatus error message.
            Assert.Equal("給管鳥8:テーブルが存在しません。", Stand.Field<ToolStripStatusLabel>(menu, "DBStatusLabel").Text);
        }

        [Fact]
        public void CloseButtonsAndTheirLabels_CloseTheScreenAndShowTheOwnerAgain()
        {
            Stand.UseSettings();
            System.Collections.Generic.List<string> messages;
            var menu = OpenMenu(out messages);

            // 「設定等」の説明文をクリックすると、設定画面が開いて処理メニューは隠れる
            Stand.Call(Stand.Field<ExplainingLabel>(menu, "label2"), typeof(Control), "OnClick", EventArgs.Empty);
            var setting = Application.OpenForms.OfType<JALREMEXSettingForm>().Single();
            Assert.False(menu.Visible);

            // 設定画面の「戻る」で処理メニューに戻る
            Stand.Field<Button>(setting, "CloseButton").PerformClick();
            // The setting screen's CloseButton disposes that screen and makes the menu visible
            // again.
            Assert.True(setting.IsDisposed);
            Assert.True(menu.Visible);

            // 「プログラムを終了します。」の説明文で処理メニューが閉じる
            Stand.Call(Stand.Field<ExplainingLabel>(menu, "label3"), typeof(Control), "OnClick", EventArgs.Empty);
            Assert.True(menu.IsDisposed);
        }
    }
}
