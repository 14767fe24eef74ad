using System.Drawing;
using System.Windows.Forms;
using MarkControl;
using Xunit;

namespace RC.Tests
{
    public class DialogTests
    {
        public DialogTests() { TestEnv.Init(); }

        static void Answer(Form f, string text, string button)
        {
            f.Controls["txt_Input"].Text = text;
            ((Button)f.Controls[button]).PerformClick();
        }

        [Fact]
        public void PasswordBoxMasksAndReturnsTheTypedTextOrTheDefaultWhenCancelled()
        {
            char mask = '\0';
            TestEnv.OnModal = f => { mask = ((TextBox)f.Controls["txt_Input"]).PasswordChar; Answer(f, "1234", "btn_OK"); };
            Assert.Equal("1234", FrmPassword.Input(Language.LNG_InPutBoxPrompt, Language.LNG_PasswordPrompt, "Null"));
            Assert.Equal('*', mask);
            TestEnv.OnModal = f => Answer(f, "a@b.cn", "btn_Cancel");
            Assert.Equal("Null", InputBox.Input(Language.LNG_Prompts, Language.LNG_EmailPrompt, "Null"));
        }

        [Fact]
        public void AboutBoxShowsTheAssemblyVersion()
        {
            string shown = null;
            TestEnv.OnModal = f => { shown = f.Controls["lb_Version"].Text; f.Close(); };
            new FrmAbout().ShowDialog();
            Assert.Equal(Language.LNG_VersionNumber + " " + typeof(FrmAbout).Assembly.GetName().Version, shown);
        }

        /// <summary>
        /// For each drag direction the note box, placed as drawMark places it from CFG, lies in
        /// the dragged rectangle with its corner at the press point, the arrow ends at the release
        /// point and the note's lines are kept.
        /// </summary>
        [Theory]
        [InlineData(0, 100, 50, 180, 110)]
        [InlineData(1, 180, 50, 100, 110)]
        [InlineData(2, 100, 110, 180, 50)]
        [InlineData(3, 180, 110, 100, 50)]
        public void MarkGeometryFollowsTheDraggedRectangle(int direction, int pressX, int pressY, int releaseX, int releaseY)
        {
            var corner = new Point(System.Math.Min(pressX, releaseX), System.Math.Min(pressY, releaseY));
            var rect = new Rectangle(corner, new Size(80, 60));
            var mark = new markControl(60, 80, corner, new Point(releaseX, releaseY), direction, new Size(400, 300));
            mark.Controls["rtb_Note"].Text = "door open\nat 10:00";
            var cfg = mark.CFG;
            Assert.Equal(direction, cfg.direction);
            Assert.Equal(corner, cfg.parentPoint);
            Assert.Equal(new Point(pressX, pressY), new Point(corner.X + cfg.arrStart.X, corner.Y + cfg.arrStart.Y));
            Assert.Equal(new Point(releaseX, releaseY), new Point(corner.X + cfg.arrStop.X, corner.Y + cfg.arrStop.Y));
            int x = pressX - (direction == 1 || direction == 3 ? cfg.txtWidth : 0);
            int y = pressY - (direction >= 2 ? cfg.txtHeight : 0);
            var box = new Rectangle(x, y, cfg.txtWidth, cfg.txtHeight);
            Assert.True(rect.Contains(box) && box.Width > 0 && box.Height > 0, box + " in " + rect);
            Assert.Equal(new[] { "door open", "at 10:00" }, cfg.txtList);
        }
    }
}
