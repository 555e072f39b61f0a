/*
 * Drives FormMain as the program joins it: the form creates its own service, and controls are
 * found by their designer names. All FormMain tests stay in this one class, so they share one
 * thread under Mono. The camera tests need the API stand-in: run them through
 * stubs/trafikverket_api.py, which serves the cameras in stubs/cameras.json.
 */
using System.Windows.Forms;
using Xunit;

namespace TrafikverketKamera.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// Only the form's direct children are searched by Name; a missing or nested control gives
        /// null, because the string indexer returns null and the cast lets it through.
        /// </summary>
        private static T Control<T>(Form form, string name) where T : Control => (T)form.Controls[name];

        /// <summary>
        /// The caller owns the returned form and must dispose it; the fetch has already run by the
        /// time this returns.
        /// </summary>
        private static FormMain FetchCounty(int lanNr)
        {
            var form = new FormMain();
            // Show raises Load, which fills the county list, so the SelectedValue assignment has
            // items to match.
            form.Show();
            Control<ComboBox>(form, "LocationComboBox").SelectedValue = lanNr;
            Control<Button>(form, "TrafikbildButton").PerformClick();
            return form;
        }

        /// <summary>
        /// xUnit creates a new class instance for each test, so this count starts at zero in every
        /// test.
        /// </summary>
        private int _messages;

        // Closes each message box from inside its modal loop, and counts them.
        private System.Windows.Forms.Timer CloseMessageBoxes()
        {
            // A Windows Forms timer ticks through the message loop, and a modal box runs its own
            // loop, so ticks still arrive while the box blocks the click.
            var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormMain));
                // Ticks while no other window is open do nothing and count nothing.
                if (box == null) return;
                _messages++;
                box.Close();
            };
            return timer;
        }

        [Fact]
        public void LoadListsTheCountiesAndSetsTheLinks()
        {
            using var form = new FormMain();
            form.Show();

            var lan = Control<ComboBox>(form, "LocationComboBox");
            Assert.Equal(21, lan.Items.Count);
            Assert.Equal("Stockholms län", lan.Text);
            Assert.IsType<Lan>(lan.SelectedItem);

            var kaffe = Control<LinkLabel>(form, "KopMigEnKoppKaffeLabel");
            Assert.Equal("https://www.paypal.com/donate/?hosted_button_id=EXAMPLEBUTTONID", Assert.Single(kaffe.Links.Cast<LinkLabel.Link>()).LinkData);
            var author = Control<LinkLabel>(form, "AuthorLinkLabel");
            Assert.Equal("mailto:kontakt@support.example", Assert.Single(author.Links.Cast<LinkLabel.Link>()).LinkData);
        }

        [Fact]
        public void FetchListsTheCamerasOfTheChosenCountyOnly()
        {
            using (var form = FetchCounty(14))
            {
                var names = Control<ListBox>(form, "OrterListBox").Items.Cast<KameraOrt>().Select(k => k.Name);
                Assert.Equal(new[] { "E6 Tingstadstunneln", "E20 Alingsås" }, names);
            }
            // Each block uses a new form, so the empty list here shows that county 9 gives no
            // cameras, not leftovers from county 14.
            using (var form = FetchCounty(9))
            {
                Assert.Empty(Control<ListBox>(form, "OrterListBox").Items);
            }
        }

        [Fact]
        public void AFetchThatFailsIsReportedWithAMessage()
        {
            // The stand-in answers 404 in plain text under any other path.
            string? api = Environment.GetEnvironmentVariable("TRAFIKVERKET_API_URL");
            // If the variable is unset, the concatenation yields just "saknas/".
            Environment.SetEnvironmentVariable("TRAFIKVERKET_API_URL", api + "saknas/");
            using var timer = CloseMessageBoxes();
            try
            {
                using var form = FetchCounty(1);
                Assert.Empty(Control<ListBox>(form, "OrterListBox").Items);
            }
            finally
            {
                // Restoring in finally keeps later tests on the working address even when the
                // assertion above fails.
                Environment.SetEnvironmentVariable("TRAFIKVERKET_API_URL", api);
            }
            // Exactly one box means the failure was reported once, with no repeated message.
            Assert.Equal(1, _messages);
        }

        [Fact]
        public void FetchShowsTheFirstCameraAndSelectingShowsAnother()
        {
            using var form = FetchCounty(1);
            var orter = Control<ListBox>(form, "OrterListBox");
            var location = Control<Label>(form, "LocationLabel");

            Assert.Equal(0, orter.SelectedIndex);
            Assert.Equal("E4 vid Norrtull, norrgående", location.Text);
            Assert.NotNull(Control<PictureBox>(form, "TrafikKameraPictureBox").Image);

            // Setting the index raises the change event, which rewrites the label for the third
            // camera.
            orter.SelectedIndex = 2;
            Assert.Equal("E18 vid Danderyds sjukhus", location.Text);
        }

        [Fact]
        public void UpdateQueriesTheSelectedCameraAgain()
        {
            using var form = FetchCounty(14);
            var location = Control<Label>(form, "LocationLabel");
            // Clearing the label first means the check below passes only if the click really
            // queried and wrote it again.
            location.Text = "";

            Control<Button>(form, "UpdateKameraButton").PerformClick();

            Assert.Equal("E6 vid Tingstadstunneln, norra mynningen", location.Text);
        }

        [Fact]
        public void CameraQueryGivesNullWhenTheReplyIsNotJson()
        {
            // The result must be null, not an exception, when the reply can't be read as JSON.
            Assert.Null(new TrafikverketKameraService().HamtaKamerabildPaNytt("CAM_1_001\""));
        }
    }
}
