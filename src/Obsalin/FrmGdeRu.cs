/*
 * The working form of one account. Start() collects leads from the site in the background.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmGdeRu : Form
    {
        /// <summary>
        /// Read once from the app config; static and writable, so all forms share it.
        /// </summary>
        public static string BaseUrl = ConfigurationManager.AppSettings["BaseUrl"];

        public AppSession Session;

        private readonly Random Rnd = new Random();

        public FrmGdeRu(Account account, dynamic frmMenu)
        {
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            InitializeComponent();
            ShowCount();
        }

        /// <summary>
        /// Running compares JmlInsert with TargetLimit, so zeroing lets the next Start go on after
        /// a run that hit the limit.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowCount();
        }

        /// <summary>
        /// A call during a run is a no-op until Collect clears IsProcessing; the work runs on the
        /// thread pool.
        /// </summary>
        public void Start()
        {
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            Task.Run(() => Collect());
        }

        private bool Running => !IsDisposed && Session.JmlInsert < Session.TargetLimit;

        /// <summary>
        /// Reads a list page only when the queue is empty and advances Page once it is used up:
        /// with three users a page and seven matches, pages 1 to 3 queue 3, 3 and 1, and empty page
        /// 4 ends the run.
        /// </summary>
        private void Collect()
        {
            var s = Session;
            try
            {
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    while (Running)
                    {
                        if (s.Targets.Count == 0 && !ReadList(web)) break;
                        SaveLead(web, s.Targets[0]);
                        // Removed only after SaveLead returns, so a target whose fetch throws is
                        // retried first by the next Start.
                        s.Targets.RemoveAt(0);
                        if (s.Targets.Count > 0) continue;
                        if (Running) Wait(s.Cfg.IntervalNextPageMin, s.Cfg.IntervalNextPageMax);
                        s.Page++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run; counts and results so far stay.
                AddLog($"Error: {ex.Message}");
            }
            AddLog($"End: {s.JmlInsert} saved, {s.JmlIgnored} ignored");
            s.IsProcessing = false;
            // Controls must be touched on the UI thread; a form whose handle was never created
            // gets no refresh.
            if (IsHandleCreated && !IsDisposed) BeginInvoke(new Action(ShowResults));
        }

        private bool ReadList(WebClient web)
        {
            var s = Session;
            Wait(s.Cfg.IntervalListMin, s.Cfg.IntervalListMax);
            string html = web.DownloadString($"{BaseUrl}/search?q={Uri.EscapeDataString(s.SearchKeyword)}&category={Uri.EscapeDataString(s.Category)}&page={s.Page}");
            var blocked = s.Cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(u => u.Trim()).Where(u => u != "").ToList();
            foreach (Match link in Regex.Matches(html, "href=\"(/users/[^\"]+)\""))
            {
                // The id is the last path segment: /users/7/ gives 7. ListIds dedupes across pages
                // and runs, so a user linked twice is queued once.
                string url = link.Groups[1].Value, id = url.TrimEnd('/').Split('/').Last();
                if (blocked.Any(b => url.StartsWith(b, StringComparison.Ordinal)) || s.ListIds.Contains(id)) continue;
                s.ListIds.Add(id);
                s.Targets.Add(new LeadTarget { Id = id });
            }
            AddLog($"Page {s.Page}: {s.Targets.Count} new users");
            return s.Targets.Count > 0;
        }

        private void SaveLead(WebClient web, LeadTarget target)
        {
            var s = Session;
            Wait(s.Cfg.IntervalDetailMin, s.Cfg.IntervalDetailMax);
            var user = JsonConvert.DeserializeObject<IndonetworkUser>(web.DownloadString($"{BaseUrl}/api/users/{target.Id}")).data;
            string phone = user.phone ?? "", prefix = s.Cfg.PhoneFormat.GetBetween("佺", "✡");
            // With prefix +62 (GetBetween on 佺+62✡…) and initials 812¦857, +62857… is kept while
            // +62811… and an empty phone are ignored; an empty piece, as in 812¦, admits any phone
            // with the prefix.
            string why = s.Cfg.IsSaveOnlyHasPhone && phone == "" ? "no phone"
                : !string.IsNullOrEmpty(s.Cfg.FilterPhoneInitial) && !s.Cfg.FilterPhoneInitial.Split('¦').Any(i => phone.StartsWith(prefix + i, StringComparison.Ordinal)) ? "phone initial not wanted"
                : null;
            if (why != null)
            {
                s.JmlIgnored++;
                AddLog($"Ignored {target.Id} {user.name}: {why}");
                return;
            }
            s.Results.Add(new Lead { Id = target.Id, Name = user.name, Phone = phone });
            s.JmlInsert++;
            s.LastUpdate = DateTime.UtcNow;
            AddLog($"Saved {target.Id} {user.name}");
        }

        private void Wait(int minSeconds, int maxSeconds)
        {
            // Next excludes its upper bound, hence the + 1: min 1 and max 3 give 1000 to 3000 ms;
            // 0 and 0 give none.
            Thread.Sleep(Rnd.Next(minSeconds * 1000, maxSeconds * 1000 + 1));
        }

        private void AddLog(string message)
        {
            Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
        }

        private void ShowResults()
        {
            // Binds the grid to a copy, so later saves show only at the next call.
            Grid.DataSource = Session.Results.ToList();
            ShowCount();
        }

        private void ShowCount()
        {
            LblCount.Text = $"Insert: {Session.JmlInsert}   Ignored: {Session.JmlIgnored}";
        }

        private void Keyword_TextChanged(object sender, EventArgs e)
        {
            Session.SearchKeyword = Keyword.Text;
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmIndonetworkCoIdSetting(Session))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
