/*
 * Drives FormMain as the program joins it: the form creates its own service, and controls are
 * found by their designer names. All FormMain tests stay in this one class, so they share one
 * thread under Mono.
 */
using System.Windows.Forms;
using Xunit;

namespace TrafikverketKamera.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void LoadListsTheCountiesAndSetsTheLinks()
        {
            using var form = new FormMain();
            form.Show();

            var lan = (ComboBox)form.Controls["LocationComboBox"];
            Assert.Equal(21, lan.Items.Count);
            Assert.Equal("Stockholms län", lan.Text);
            Assert.IsType<Lan>(lan.SelectedItem);

            var kaffe = (LinkLabel)form.Controls["KopMigEnKoppKaffeLabel"];
            Assert.Equal("https://www.paypal.com/donate/?hosted_button_id=EXAMPLEBUTTONID", Assert.Single(kaffe.Links.Cast<LinkLabel.Link>()).LinkData);
            var author = (LinkLabel)form.Controls["AuthorLinkLabel"];
            Assert.Equal("mailto:kontakt@support.example", Assert.Single(author.Links.Cast<LinkLabel.Link>()).LinkData);
        }
    }
}
