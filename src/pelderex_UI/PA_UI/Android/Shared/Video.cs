namespace Shared
{
    public class Video : View
    {
        public Video()
        {

        }
        public void Start()
        { }
        public string URL { set { } }
        public void Stop()
        { }
    }
}
