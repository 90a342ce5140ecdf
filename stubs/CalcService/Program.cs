// Stand-in for the calculation service that src/Program.cs calls: it answers ICalcService.PerformCalculations
// over SOAP 1.1 (BasicHttpBinding) with the sum, difference, product and quotient of the a and b it receives.
using System.Net;
using System.Xml.Linq;

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace tempuri = "http://tempuri.org/";

var listener = new HttpListener();
listener.Prefixes.Add((args.Length > 0 ? args[0] : "http://127.0.0.1:8080").TrimEnd('/') + "/");
listener.Start();
Console.WriteLine("Listening on " + string.Join(" ", listener.Prefixes));

while (true)
{
    HttpListenerContext context = listener.GetContext();
    XElement call = XDocument.Load(context.Request.InputStream).Descendants(tempuri + "PerformCalculations").Single();
    int a = (int)call.Element(tempuri + "a")!, b = (int)call.Element(tempuri + "b")!;

    // Result is DataContract(Namespace=""), read in alphabetical order: its members go in that order, in no namespace.
    XElement result = new XElement(tempuri + "PerformCalculationsResult",
        new XElement("resAdd", a + b), new XElement("resDiv", a / b), new XElement("resMul", a * b), new XElement("resSub", a - b));
    XDocument reply = new XDocument(new XElement(soap + "Envelope",
        new XElement(soap + "Body", new XElement(tempuri + "PerformCalculationsResponse", result))));

    context.Response.ContentType = "text/xml; charset=utf-8";
    reply.Save(context.Response.OutputStream);
    context.Response.Close();
}
