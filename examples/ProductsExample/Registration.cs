using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;

/// <summary>
/// The account part of the example, as a page does it: Web.config maps register.page to
/// RegistrationPage, and this application host serves one request for it.
/// </summary>
public sealed class RegistrationSite : MarshalByRefObject
{
    /// <summary>
    /// Hosts the example's folder as an ASP.NET application and requests the registration page.
    /// </summary>
    public static string RequestRegistration()
    {
        var site = (RegistrationSite)ApplicationHost.CreateApplicationHost(typeof(RegistrationSite), "/", AppDomain.CurrentDomain.BaseDirectory);
        return site.Request("register.page");
    }

    public string Request(string page)
    {
        var output = new StringWriter();
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, string.Empty, output));
        return output.ToString();
    }
}

/// <summary>
/// Registers a person, then updates them, and writes what the store returned.
/// </summary>
public sealed class RegistrationPage : IHttpHandler
{
    public bool IsReusable
    {
        get { return false; }
    }

    public void ProcessRequest(HttpContext context)
    {
        var response = context.Response;
        var people = new EmPeople();

        // Start from an empty list of people, so that each run prints the same.
        people.DeleteChildrenByFilterExpressions("ID > 0");

        var id = people.InsertPerson(new PeoplePerson { Title = "Ms", Name = "Jo", Surname = "Smith", Username = "jo", Email = "jo@example.org", MobileNo = "07700900001" }, "s3cret");
        var person = new EmPeople().SelectPersonById(id);
        response.Write(string.Format("Registered person {0}: {1} {2}, roles {3}, website {4}, password stored hashed: {5}\n",
            person.ID, person.Name, person.Surname, person.Roles, person.RegisteredWebsite, person.Password != "s3cret" && person.Password.Length == 40));

        var twin = new EmPeople();
        response.Write(string.Format("A second jo: {0}, {1}\n", twin.InsertPerson(new PeoplePerson { Username = "jo", Email = "jo2@example.org", MobileNo = "07700900002" }, "s3cret"), twin.Message.Trim()));

        person.Surname = "Jones";
        people.UpdatePerson(person, "n3w-s3cret");
        var updated = new EmPeople().SelectPersonById(id);
        response.Write(string.Format("Updated person {0}: {1} {2}, last updated from {3}, password changed: {4}\n",
            updated.ID, updated.Name, updated.Surname, updated.LastUpdatedIP, updated.Password != person.Password));
    }
}
