/*
 * Tests JALREMEXSettingForm in four areas: reading a property.xml into one connection frame,
 * saving settings and reloading them as the next start would, creating the tool tables from the
 * menu, and importing the old tool's data. OpenSettingForm counts SettingChanged events through a
 * captured local. Click and Box reach buttons and text boxes by field name, and Click returns the
 * texts of the boxes answered. The tests share the static QKSeikyuProperties.Default and DB
 * settings, so each one sets them up first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;
using Xunit;

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// 設定画面：接続設定の保存、給管鳥の property.xml、テーブル作成、旧ツールのデータ取り込み
    /// </summary>
    public class SettingFormTests : IDisposable
    {
        public void Dispose()
        {
            Stand.CloseForms();
        }

        /// <summary>
        /// The returned function reads the captured count when it is called, so it reports the
        /// events raised so far.
        /// </summary>
        private static JALREMEXSettingForm OpenSettingForm(out Func<int> settingChanged)
        {
            var form = new JALREMEXSettingForm();
            int count = 0;
            form.SettingChanged += delegate { count++; };
            settingChanged = () => count;
            form.Show();
            return form;
        }

        private static List<string> Click(JALREMEXSettingForm form, string button, params DialogResult[] answers)
        {
            return Dialogs.Answer(() => Stand.Field<Button>(form, button).PerformClick(), answers);
        }

        /// <summary>
        /// The text boxes sit inside DBSettingFrame controls, so the frame is looked up first and
        /// then the box inside it.
        /// </summary>
        private static TextBox Box(JALREMEXSettingForm form, string frame, string box)
        {
            return Stand.Field<TextBox>(Stand.Field<DBSettingFrame>(form, frame), box);
        }

        [Fact]
        public void ReadingPropertyXml_FillsThatFramesFields()
        {
            Stand.UseSettings();
            Func<int> changed;
            var form = OpenSettingForm(out changed);

            // Importing into framePrev fills only that frame. frameCurr keeps the Ver.8 path set
            // by UseSettings.
            Stand.Field<DBSettingFrame>(form, "framePrev").ImportPropertyXML(Stand.PropertyXml(7));

            Assert.Equal("localhost", Box(form, "framePrev", "txtServer").Text);
            Assert.Equal("3050", Box(form, "framePrev", "txtPort").Text);
            Assert.Equal(Stand.DatabasePath(7), Box(form, "framePrev", "txtPath").Text);
            Assert.Equal("SYSDBA", Box(form, "framePrev", "txtUserName").Text);
            Assert.Equal("masterkey", Box(form, "framePrev", "txtPassword").Text);
            Assert.Equal(Stand.DatabasePath(8), Box(form, "frameCurr", "txtPath").Text);
        }

        [Fact]
        public void Saving_WritesTheSettingsThatTheNextStartReads()
        {
            Stand.Fresh();
            string file = Stand.TempFile(".xml");
            // Properties are read from a new, empty temp file, so the current path box below shows
            // the default path.
            QKSeikyuProperties.Default = new QKSeikyuProperties(file);
            Func<int> changed;
            var form = OpenSettingForm(out changed);
            Assert.Equal(@"C:\qkan8\data\QKAN.fdb", Box(form, "frameCurr", "txtPath").Text);

            Stand.Field<DBSettingFrame>(form, "frameCurr").ImportPropertyXML(Stand.PropertyXml(8));
            // Blanking the previous path makes DBPrevStatus Disabled after saving.
            Box(form, "framePrev", "txtPath").Text = "";
            var messages = Click(form, "btnSave");

            Assert.Equal(new[] { "設定を保存しました。" }, messages);
            // One save raises SettingChanged exactly once.
            Assert.Equal(1, changed());
            Assert.Equal(DBStatus.CheckingStatusEnum.OK, DBStatus.DBCurrStatus.CheckingStatus);
            Assert.Equal(DBStatus.CheckingStatusEnum.Disabled, DBStatus.DBPrevStatus.CheckingStatus);

            // 次の起動：設定ファイルを読み込んだ処理メニューは初期設定画面を開かず、Ver.7 のエラーも出さない
            QKSeikyuProperties.Default = new QKSeikyuProperties(file);
            Assert.True(QKSeikyuProperties.Default.Saved);
            Assert.Equal("localhost", QKSeikyuProperties.Default.CurrDBConfig.Server);
            Assert.Equal(Stand.DatabasePath(8), QKSeikyuProperties.Default.CurrDBConfig.Path);
            // The empty Ver.7 path is kept, so the next start does not report an error for the
            // previous database.
            Assert.Equal("", QKSeikyuProperties.Default.PrevDBConfig.Path);
            List<string> startMessages;
            var menu = StartTests.OpenMenu(out startMessages);
            Assert.Empty(startMessages);
            Assert.True(Stand.Field<Button>(menu, "btnZandaka").Enabled);
            Assert.True(string.IsNullOrEmpty(Stand.Field<ToolStripStatusLabel>(menu, "DBStatusLabel").Text));
        }

        [Fact]
        public void CreatingTables_EnablesTheZandakaListAndAsksBeforeRecreating()
        {
            Stand.UseSettings();
            // With the tool tables dropped, the current database fails the table check, so the
            // menu's btnZandaka starts disabled.
            Stand.DropToolTables();
            List<string> messages;
            var menu = StartTests.OpenMenu(out messages);
            var btnZandaka = Stand.Field<Button>(menu, "btnZandaka");
            Assert.False(btnZandaka.Enabled);

            Stand.Field<Button>(menu, "btnSetting").PerformClick();
            // The setting screen is opened through the menu, so creating tables here also enables
            // that menu's btnZandaka.
            var form = Application.OpenForms.OfType<JALREMEXSettingForm>().Single();
            Assert.Equal(new[] { "テーブルを作成しました。" }, Click(form, "btnCreateTables"));
            Assert.Equal(DBStatus.CheckingStatusEnum.OK, DBStatus.DBCurrStatus.CheckingStatus);
            Assert.True(btnZandaka.Enabled);

            using (FBClient fb = DB.GetFB())
            {
                // This row shows whether a second create keeps or drops the existing data.
                fb.ExecuteNonQuery("INSERT INTO zandaka (claim_date, patient_id, zenzan, seikyu, nyukin, kurikoshi) VALUES ('2026-10-01', 1, 0, 100, 0, 100)");
            }

            // 2回目は再作成するか尋ね、「いいえ」ならデータは残る
            messages = Click(form, "btnCreateTables", DialogResult.No);
            Assert.Single(messages);
            Assert.Contains("再作成しますか？", messages[0]);
            Assert.Equal(1, Stand.Query("SELECT * FROM zandaka").Rows.Count);

            // Yes recreates the tables empty, and btnZandaka stays enabled.
            messages = Click(form, "btnCreateTables", DialogResult.Yes);
            Assert.Equal("テーブルを作成しました。", messages.Last());
            Assert.Equal(0, Stand.Query("SELECT * FROM zandaka").Rows.Count);
            Assert.True(btnZandaka.Enabled);
        }

        [Fact]
        public void ImportingOldToolData_ReplacesTheToolTablesAndRecomputesBalances()
        {
            Stand.Fresh();
            using (FBClient fb = DB.GetFB())
            {
                // A seikyu row for patient 3, which the old-tool import must remove because it
                // replaces the tool tables.
                fb.ExecuteNonQuery("INSERT INTO seikyu (seikyu_id, patient_id, claim_date, claim_type, kingaku) VALUES (NEXT VALUE FOR seikyu_nyukin_id, 3, '2026-10-01', 1, 777)");
            }
            Func<int> changed;
            var form = OpenSettingForm(out changed);

            // Yes accepts the replacement warning, and OK closes the completion message.
            var messages = Click(form, "btnImportOld", DialogResult.Yes, DialogResult.OK);

            Assert.Equal(2, messages.Count);
            Assert.Contains("置き換えられます", messages[0]);
            Assert.Equal("取り込みを完了しました。", messages[1]);
            Assert.Equal(100, Stand.Field<ToolStripProgressBar>(form, "progressBar").Value);

            var zandaka = Stand.Query("SELECT claim_date, patient_id, zenzan, seikyu, nyukin, kurikoshi FROM zandaka ORDER BY patient_id, claim_date")
                .Rows.Cast<DataRow>().Select(r => string.Format("{0:yyyy-MM} {1}: {2}/{3}/{4}/{5}", r.ItemArray));
            // Each line reads zenzan/seikyu/nyukin/kurikoshi, where kurikoshi = zenzan + seikyu -
            // nyukin and becomes the next month's zenzan. For patient 2 in 2026-09: 8000 + 7000 -
            // 5000 = 10000.
            Assert.Equal(new[] {
                "2026-07 1: 0/10000/0/10000",
                "2026-08 1: 10000/12000/10000/12000",
                "2026-09 1: 12000/9000/12000/9000",
                "2026-08 2: 0/8000/0/8000",
                "2026-09 2: 8000/7000/5000/10000",
                "2026-07 5: 0/6000/0/6000" }, zandaka);

            var nyukin = Stand.Query("SELECT claim_date, patient_id, kingaku, provider_id FROM nyukin ORDER BY patient_id, claim_date")
                .Rows.Cast<DataRow>().Select(r => string.Format("{0:yyyy-MM} {1}: {2} {3}", r.ItemArray));
            Assert.Equal(new[] { "2026-08 1: 10000 1310000001", "2026-09 1: 12000 1310000001", "2026-09 2: 5000 1310000001" }, nyukin);

            // Eight imported rows remain and none belong to patient 3, so the earlier 777 row was
            // deleted.
            Assert.Equal(8, Stand.Query("SELECT * FROM seikyu").Rows.Count);
            Assert.Empty(Stand.Query("SELECT * FROM seikyu WHERE patient_id = 3").Rows);
        }
    }
}
