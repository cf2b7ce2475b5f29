using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RaidBattle.Tests
{
    // Form1 as the program creates it, shown in a folder that the test writes; keys go in
    // through the form's own KeyPress event.
    public class GameTests : IDisposable
    {
        Form1 form;

        void Start(string config, params string[] missing)
        {
            Environment.CurrentDirectory = Folder.Make(config, missing);
            form = new Form1();
            form.Show();
        }

        // Under Mono a new ImageLocation loads in the background; as the program's message loop
        // would, wait for it before the next key.
        void Press(char key)
        {
            var boss = (PictureBox)form.Controls["PBBoss"];
            string before = boss.ImageLocation;
            bool loaded = false;
            AsyncCompletedEventHandler done = (s, e) => loaded = true;
            boss.LoadCompleted += done;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new KeyPressEventArgs(key) });
            for (int n = 0; n < 500 && !loaded && boss.ImageLocation != before; n++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            boss.LoadCompleted -= done;
        }

        string Life => form.Controls["LabelHP2"].Text;
        string Image(string name) => ((PictureBox)form.Controls[name]).ImageLocation;
        bool CardOnShow => form.Controls["PBMoveCard"].Visible;

        public void Dispose()
        {
            form?.Dispose();
            Application.DoEvents();
        }

        [Fact]
        public void EscAsksAndOkEndsTheProgram()
        {
            Start(Folder.Config);
            var answer = Task.Run(() => ProgramTests.AnswerOk("終了"));
            Press((char)27); // returns once the dialog is answered
#pragma warning disable xUnit1031 // the form must stay on this thread, so the test cannot await
            answer.Wait();
#pragma warning restore xUnit1031
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void StartShowsStartHPAndTheBossForItsStage()
        {
            Start(Folder.Config.Replace("StartHP=100", "StartHP=70"));
            Assert.Equal("70", Life);
            Assert.Equal("image/boss02.png", Image("PBBoss"));
        }

        [Fact]
        public void StartWithMaxHPEqualTo2ndHPShowsBoss02()
        {
            Start(Folder.Config.Replace("2ndHP=80", "2ndHP=100"));
            Assert.Equal("100", Life);
            Assert.Equal("image/boss02.png", Image("PBBoss"));
        }

        [Fact]
        public void SpaceShowsADrawnCardAndNeverOneWithRateZero()
        {
            // Only cards 2 and 4 can be drawn; the others have no image at all.
            Start("MaxHP=10\nStartHP=10\nCardRate2=1\nCardRate4=1\n",
                "card01", "card03", "card05", "card06", "card07", "card08", "card09");
            for (int n = 0; n < 4; n++)
            {
                Press(' ');
                Assert.True(CardOnShow);
                Assert.Contains(Image("PBMoveCard"), new[] { "image/card02.png", "image/card04.png" });
                Press('\r');
            }
        }

        [Fact]
        public void EnterPutsTheDrawnCardInTheSlotAndTakesOneLife()
        {
            Start(Folder.Config);
            Press('\r'); // no card on show: nothing happens
            Assert.Equal("100", Life);
            Press(' ');
            string card = Image("PBMoveCard");
            Press('\r');
            Assert.False(CardOnShow);
            Assert.Equal(card, Image("PBCard"));
            Assert.Equal("99", Life);
        }

        [Fact]
        public void UpAndDownStopAtTheLimitsAndTheBossFollowsTheStage()
        {
            // 5thHP=0: stage 5 is never shown, so boss05 is not needed.
            Start("MaxHP=4\n2ndHP=3\n3rdHP=2\n4thHP=1\n5thHP=0\nStartHP=4\nCardRate1=1\n", "boss05");
            Press('U');
            Assert.Equal("4", Life);
            string[] bosses = { "boss02", "boss03", "boss04", "boss06" };
            for (int n = 0; n < 4; n++)
            {
                Press('d');
                Assert.Equal((3 - n).ToString(), Life);
                Assert.Equal("image/" + bosses[n] + ".png", Image("PBBoss"));
            }
            Press('D');
            Assert.Equal("0", Life);
            Press(' '); // no life left: no card is drawn
            Assert.False(CardOnShow);
            Press('u');
            Assert.Equal("1", Life);
            Assert.Equal("image/boss04.png", Image("PBBoss"));
        }
    }
}
