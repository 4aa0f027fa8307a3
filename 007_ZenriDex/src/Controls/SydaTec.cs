namespace ZenriDex.Controls
{
    public class SydaTec
    {
        public string Title { get; set; }

        public SydaTec()
        {
        }
    }
}
