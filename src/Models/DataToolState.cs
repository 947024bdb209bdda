namespace bravator.Models
{
    /// <summary>
    /// Progress of a data tool run as polled by the client; a run is finished at 100 percent.
    /// </summary>
    public class DataToolState
    {
        public string message { get; set; }
        public int percentage { get; set; }
        public bool failed { get; set; }
        public bool finished { get; set; }

        public DataToolState()
        {
        }

        public DataToolState(string message, short percentage, bool failed)
        {
            this.message = message;
            this.percentage = percentage;
            this.failed = failed;
            this.finished = percentage >= 100;
        }
    }
}
