/*
 * The main query window. It gathers SEO figures from SeoAction for a site, and also for a partner
 * site when the partner box is enabled. Each site gets one ListView row, and the last column of
 * each row is computed against the other site. Closing this window exits the whole application.
 */
using System;
using System.Windows.Forms;
using SeoTools;

namespace SeoSystem
{
    public partial class SeoSystem : Form
    {
        private SeoAction action = new SeoAction();

        public SeoSystem()
        {
            InitializeComponent();
            // 试用（未登录）只能查询自己的网站
            this.txtPartner.Enabled = UserHelper.Random != "";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Trailing slashes are dropped after RemoveHttp, so a typed a.com/ and a.com query the
            // same site.
            string site = action.RemoveHttp(txtSite.Text.Trim()).TrimEnd('/');
            // Partner text is ignored while its box is disabled, even if the box holds a value.
            string partner = txtPartner.Enabled ? action.RemoveHttp(txtPartner.Text.Trim()).TrimEnd('/') : "";
            if (site == "")
            {
                MessageBox.Show("请输入网址", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!SeoAction.IsConnectedToInternet())
            {
                MessageBox.Show("网络未连接，请检查网络！", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            listView1.Items.Clear();
            // With no partner, the first row's link-keyword column is computed against "--". With
            // a partner, a second row runs the same query the other way round.
            listView1.Items.Add(this.QuerySite(site, partner == "" ? "--" : partner));
            if (partner != "")
            {
                listView1.Items.Add(this.QuerySite(partner, site));
            }
        }

        /// <summary>
        /// 查询一个网站（不带http://）的各项数据，other为对方网址，没有时为"--"
        /// </summary>
        private ListViewItem QuerySite(string site, string other)
        {
            // GetBrKey must return at least two entries, because they fill the second and third
            // columns. Each non-empty keyword adds word:rank plus a space, and the final space is
            // trimmed off.
            string[] brKey = action.GetBrKey(site);
            string ranks = "";
            foreach (string word in action.Keywords(site))
            {
                if (word != "") ranks += word + ":" + SeoAction.KeyNumber(word, site) + " ";
            }
            return new ListViewItem(new string[] { site, brKey[0], brKey[1], action.Shoulu(site), action.SnapshotDate(site),
                action.Sites(site), action.LinkNum(site), SeoAction.SiteWeb(site), ranks.Trim(), action.GetJcKey(site, other) });
        }

        /// <summary>
        /// Application.Run holds LoginForm, not this form, so closing this window alone would not
        /// end the message loop; Exit does.
        /// </summary>
        private void SeoSystem_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
