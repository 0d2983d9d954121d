// Stand-in for CallWebServicesProject.EANKusWebService, the maker's client of the warehouse
// server's EAN web service. The stock-taking screens only set it up; no call goes through it.
namespace CallWebServicesProject
{
    public class EANKusWebService
    {
        public string IPAdress { get; set; }

        public string ServiceName { get; set; }

        public void InitializeWebService()
        {
        }
    }
}
