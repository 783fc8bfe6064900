namespace BiampTesiraLib3.Model
{
    /// <summary>One directory (speed-dial) entry of a dialer block, numbered from 1.</summary>
    public class SpeedDialItem
    {
        public int ID { get; set; }

        public string Label { get; set; } = "";

        public string Number { get; set; } = "";
    }

    /// <summary>The caller's number and name that the line reports for a call.</summary>
    public class CallerID
    {
        public string Number { get; set; } = "";

        public string Name { get; set; } = "";
    }
}
