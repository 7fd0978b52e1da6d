namespace yr
{
    // One period of the forecast: the attributes of a weatherdata/forecast/tabular/time element.
    public class Time
    {
        public string From { get; set; }
        public int Period { get; set; }
        public int SymbolNumber { get; set; }
        public string WindDirectionName { get; set; }
        public string WindSpeedName { get; set; }
        public string Temperature { get; set; }
        public string Pressure { get; set; }
    }
}
