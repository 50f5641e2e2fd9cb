using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace CalvaBex
{
    /// <summary>Asks for the channel and the URL of a new TV listing feed.</summary>
    public partial class FormAddScheduleFeed : RadForm
    {
        public FormAddScheduleFeed()
        {
            InitializeComponent();
        }

        public Channels Channels
        {
            set { comboBoxChannel.Items.AddRange(value.ToArray()); }
        }

        public Channel Channel
        {
            get { return comboBoxChannel.SelectedItem as Channel; }
        }

        public string URL
        {
            get { return textBoxURL.Text.Trim(); }
        }

        /// <summary>Closes only once a channel is chosen and a URL typed.</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Channel != null && URL.Length > 0)
                DialogResult = DialogResult.OK;
        }
    }
}
