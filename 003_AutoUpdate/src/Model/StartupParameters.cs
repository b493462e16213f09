namespace AutoUpdate.Model
{
    public class StartupParameters
    {
        public string TaxNo { get; set; }
        public string Appid { get; set; }
    }
}
