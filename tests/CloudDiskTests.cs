/*
 * Checks the CloudDisk client against the local HTTP server that the collection fixture starts. It
 * covers sign-in messages, shutdown after a cancelled login, file-size labels and the re-upload
 * button. Login puts its credentials on the instance that getInstance returns, and the test reads
 * UserName back from that instance. The form tests reach private controls and handlers by
 * reflection, so renaming those members breaks the tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using CloudDisk;
using Xunit;

namespace Tests
{
    [Collection("stand-in")]
    public class CloudDiskTests
    {
        private static string Login(string cosNum, string account, string pwd, out bool ok)
        {
            UserInfo user = UserInfo.getInstance();
            user.CosNum = cosNum;
            user.Account = account;
            user.Pwd = pwd;
            string msg;
            ok = user.login(out msg);
            return msg;
        }

        [Fact]
        public void LoginAsksTheCosCenterThenSignsIn()
        {
            bool ok;
            Assert.Equal("", Login("3", "testuser", "test123", out ok));
            Assert.True(ok);
            Assert.Equal("测试用户", UserInfo.getInstance().UserName);

            Assert.Equal("用户名或密码错误。", Login("12", "zhangwei", "wrong", out ok));
            Assert.False(ok);
            // An unknown cos number and an empty one give the same message even with a correct
            // account and password.
            Assert.Equal("机构编号（cos编号）错误。", Login("99", "zhangwei", "zw2026", out ok));
            Assert.Equal("机构编号（cos编号）错误。", Login("", "zhangwei", "zw2026", out ok));
            Assert.False(ok);
        }

        [Fact]
        public void CancelledLoginEndsTheProgramEvenWhenQuitIsDeclined()
        {
            bool endedByCancel = false;
            Thread ui = new Thread(() =>
            {
                int ticks = 0;
                FrmMain main = new FrmMain();
                // Timer ticks run on the UI thread every 100 ms, so tick 50 comes after about five
                // seconds. Before that, every dialog other than the login and main forms gets No,
                // which declines quitting.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    ticks++;
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is FrmLogin) f.DialogResult = DialogResult.Cancel;
                        else if (!(f is FrmMain)) f.DialogResult = ticks < 50 ? DialogResult.No : DialogResult.Yes;
                    }
                    // If the program is still running at tick 50, exit is forced and later dialogs
                    // get Yes. endedByCancel is then false, so the test passes only if cancelling
                    // the login alone ended the message loop.
                    if (ticks == 50) main.BeginInvoke(new Action(Application.Exit));
                };
                timer.Start();
                Application.Run(main);
                timer.Dispose();
                endedByCancel = ticks < 50;
            });
            // WinForms needs a single-threaded apartment, and the 60-second Join bounds the test
            // if the loop never ends.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000));
            Assert.True(endedByCancel);
        }

        [Fact]
        public void FileSizeGtGivesEachBandAndTheLimit()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (FrmMain form = new FrmMain())
            {
                // With a limit of 100, 1023 bytes read 1023B, 2048 bytes read 2K and 3 × 1048576
                // bytes read 3M. Exactly 100 × 1048576 bytes already returns true and reads >100M.
                foreach (Tuple<long, string, bool> c in new[] {
                    Tuple.Create(1023L, "1023B", false), Tuple.Create(2048L, "2K", false),
                    Tuple.Create(3L * 1048576, "3M", false), Tuple.Create(100L * 1048576, ">100M", true) })
                {
                    string path = Path.Combine(dir, c.Item1 + ".bin");
                    using (FileStream fs = File.Create(path)) fs.SetLength(c.Item1);
                    string size;
                    Assert.Equal(c.Item3, form.fileSizeGt(path, 100, out size));
                    Assert.Equal(c.Item2, size);
                }
            }
        }

        [Fact]
        public void ReuploadMovesOnlyFailedRowsBack()
        {
            using (FrmMain form = new FrmMain())
            {
                DataGridView grid = Field<DataGridView>(form, "dataGridView1");
                grid.Rows.Add("a.txt", "1K", "成功", "http://localhost/a.txt", "0.1秒");
                grid.Rows.Add("b.txt", "1K", "失败", "上传失败原因：x", "0.1秒");
                grid.Rows.Add("c.txt", ">100M", "跳过", "暂不支持", "");
                grid.Rows.Add("d.txt", "1K", "失败", "上传失败原因：y", "0.1秒");

                // The private click handler is invoked directly with a null sender. Failed rows b
                // and d go to listBox1 in grid order and leave the grid. Succeeded row a and
                // skipped row c stay, so c becomes row 1.
                typeof(FrmMain).GetMethod("btnReupload_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal(new object[] { "b.txt", "d.txt" }, new System.Collections.ArrayList(Field<ListBox>(form, "listBox1").Items).ToArray());
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("c.txt", grid.Rows[1].Cells["flieName"].Value);
            }
        }

        /// <summary>
        /// If the name is wrong, GetField returns null and GetValue throws, which fails the test.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
