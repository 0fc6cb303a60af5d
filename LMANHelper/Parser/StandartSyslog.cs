namespace LMANService.Parser
{
    /// <summary>
    /// One syslog line as the window shows it: the time it was received, the time stamp the
    /// router wrote, the severity and facility names of its PRI, and the rest of the line.
    /// </summary>
    public class StandartSyslog
    {
        public string SystemDateTime { get; set; }
        public string RouterDateTime { get; set; }
        public string Level { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
    }
}
