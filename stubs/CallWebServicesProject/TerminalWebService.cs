// Stand-in for CallWebServicesProject.TerminalWebService, the maker's client of the warehouse
// server's web service. There is no server here: InitializeWebService() gives WebServiceTerminal,
// the server's replacement, with a fresh store loaded from the data file named by ServiceName
// (ServiceName + ".xml" beside the program). IPAdress is kept but no network is used.
using System;
using System.IO;

namespace CallWebServicesProject
{
    public class TerminalWebService
    {
        public string IPAdress { get; set; }

        public string ServiceName { get; set; }

        public WebServiceTerminal WebServiceTerminal { get; private set; }

        public void InitializeWebService()
        {
            WebServiceTerminal = new WebServiceTerminal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceName + ".xml"));
        }
    }
}
