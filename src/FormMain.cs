/*
 * Runs the single window of the app. On load it binds the service's county list to the combo box.
 * The fetch button asks the service for that county's cameras, reads them back from the service's
 * Kameror property and binds them to the list box as KameraOrt items. Selecting an item or
 * pressing refresh queries that one camera again by Id and shows its location text and photo. The
 * fetch must run before Kameror is read, and the list box keeps only ids and names, so every photo
 * shown comes from a fresh query.
 */
using System.Windows.Forms;

namespace TrafikverketKamera
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Created once in the constructor and used for every request, so the county list and the
        /// last county result stay here for the form's lifetime.
        /// </summary>
        private TrafikverketKameraService _service;

        public FormMain()
        {
            InitializeComponent();
            _service = new TrafikverketKameraService();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Each link label gets one link whose LinkData holds the target; the LinkClicked
            // handlers below open whatever is stored there.
            LinkLabel.Link link = new LinkLabel.Link();
            link.LinkData = "https://www.paypal.com/donate/?hosted_button_id=EXAMPLEBUTTONID";
            KopMigEnKoppKaffeLabel.Links.Add(link);

            LinkLabel.Link link2 = new LinkLabel.Link();
            link2.LinkData = "mailto:kontakt@support.example";
            AuthorLinkLabel.Links.Add(link2);

            // ValueMember and DisplayMember are set before DataSource, so the combo box shows Namn
            // from the start and SelectedItem is a Lan object, which TrafikbildButton_Click casts
            // to.
            LocationComboBox.ValueMember = "LanNr";
            LocationComboBox.DisplayMember = "Namn";
            LocationComboBox.DataSource = _service.LanLista;

        }

        private void TrafikbildButton_Click(object sender, EventArgs e)
        {
            // The list is unbound first, so a fetch that returns nothing leaves it empty instead
            // of showing the previous county's cameras.
            OrterListBox.DataSource = null;
            if (LocationComboBox.SelectedIndex == -1 || LocationComboBox.SelectedItem == null) return;

            Lan? selLan = LocationComboBox.SelectedItem as Lan;
            if (selLan == null) return;

            // Fills _service.Kameror as a side effect; the lines below read that property rather
            // than a return value.
            try
            {
                _service.HamtaOrterMedUtplaceradeKamerorBaseratPaLan(selLan.LanNr);
            }
            catch (Exception)
            {
                MessageBox.Show("Kunde inte hämta kameror");
                return;
            }

            List<KameraOrt> orter = new List<KameraOrt>();

            if (_service?.Kameror?.RESPONSE?.RESULT == null) return;

            // Every Camera in every RESULT goes into one flat list; a null Name becomes an empty
            // string so each entry has display text.
            foreach (var rslt in _service?.Kameror.RESPONSE?.RESULT)
            {
                var list = rslt.Camera.Select(x => new KameraOrt()
                {
                    Name = x.Name ?? "",
                    Location = x.Location,
                    Id = x.Id
                }).ToList();
                orter.AddRange(list);
            }


            OrterListBox.ValueMember = "Id";
            OrterListBox.DisplayMember = "Name";
            OrterListBox.DataSource = orter;

            return;
        }

        private void OrterListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index -1 occurs while the list is cleared or unbound, so no request is made then.
            if (OrterListBox.SelectedIndex > -1)
            {
                UppdateraKameraBild();
            }

        }

        private void UpdateKameraButton_Click(object sender, EventArgs e)
        {
            if (!(OrterListBox.SelectedItem is KameraOrt)) return;

            UppdateraKameraBild();
        }

        private void UppdateraKameraBild()
        {
            KameraOrt? selKameraOrt = OrterListBox.SelectedItem as KameraOrt;

            if (selKameraOrt == null) return;

            // The camera is queried again by Id instead of reusing the county result, so Location
            // and PhotoUrl come from the latest reply.
            KameraRoot? updatedKamerabild = _service.HamtaKamerabildPaNytt(selKameraOrt.Id);

            if (updatedKamerabild == null)
            {
                MessageBox.Show("Kunde inte uppdatera kamerabild");
                return;
            }
            // Only the first camera of the first result is read; the single-camera query uses
            // limit 1, so there is at most one.
            LocationLabel.Text = updatedKamerabild?.RESPONSE?.RESULT?.FirstOrDefault()?.Camera?.FirstOrDefault()?.Location;

            var picLoc = updatedKamerabild?.RESPONSE?.RESULT?.FirstOrDefault()?.Camera?.FirstOrDefault()?.PhotoUrl;
            try
            {
                if (string.IsNullOrEmpty(picLoc)) return;
                // Load fetches the image from the URL in the reply; if loading fails, the previous
                // camera's photo is cleared and a message is shown, as for a failed query above.
                TrafikKameraPictureBox.Load(picLoc);
            }
            catch (Exception)
            {
                TrafikKameraPictureBox.Image = null;
                MessageBox.Show("Kunde inte ladda kamerabild");
                return;
            }
        }

        private void KopMigEnKoppKaffeLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // UseShellExecute lets the operating system open the stored target with its default
            // handler, such as a browser or mail client.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = e.Link.LinkData.ToString(), UseShellExecute = true });
        }

        private void AuthorLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = e.Link.LinkData.ToString(), UseShellExecute = true });
        }
    }
}
