namespace SolvoRio.Online_Service.Webservice_Controller.Classes
{
    // The web-service controller's download side. KB_NewSubject only creates it.
    public class Download
    {
    }
}
