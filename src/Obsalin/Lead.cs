/*
 * Plain records: a saved lead, a user id queued for its detail request, and a timestamped log
 * line.
 */
using System;

namespace Obsalin
{
    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class LeadTarget
    {
        public string Id { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }
}
