// A stand-in for the SMS provider's SOAP web service (the v1 service that
// src/TellaRix/com/kavenegar/api/KavenegarSoapClient.cs calls), so the program's SMS jobs can run
// and be tested without the internet. It listens on 127.0.0.1 only and answers the three
// operations the program calls, SOAP 1.1 document/literal wrapped in namespace
// http://api.kavenegar.com/: SendSimpleByApikey, RemainCreditByApiKey and GetStatusByApikey.
// Each call checks the API key; a send gives every receptor a message id, keeps it with its number
// and takes a price per message from the credit; a status call answers each id from what was kept
// (100 for an id it never gave). Status 200 means success, any other status comes with a message.
// Nothing is stored on disk: a restart begins again with the full credit and no messages.
//
// Usage: mono SmsService.exe [port] [apikey] [credit] [price]    (defaults: 8085 TESTKEY 1000000 1000)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class SmsService
{
    static readonly XNamespace Api = "http://api.kavenegar.com/";
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    const int Delivered = 10;     // "رسیده به گیرنده" in the program's Globals.SMSStatus

    static string ApiKey;
    static long Credit, Price, LastID;
    static readonly Dictionary<long, KeyValuePair<string, int>> Messages = new Dictionary<long, KeyValuePair<string, int>>(); // id -> (number, status)

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
        ApiKey = args.Length > 1 ? args[1] : "TESTKEY";
        Credit = args.Length > 2 ? long.Parse(args[2]) : 1000000;
        Price = args.Length > 3 ? long.Parse(args[3]) : 1000;

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("SmsService listening on http://127.0.0.1:" + port + "/");
        Console.Out.Flush();

        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            string reply;
            try
            {
                XElement call = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                reply = Envelope(new XElement(Api + (call.Name.LocalName + "Response"), Answer(call)));
                ctx.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                reply = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
                ctx.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    // The children of <OpResponse>: <OpResult>, then the ref parameters status and statusmessage.
    static object[] Answer(XElement call)
    {
        string op = call.Name.LocalName;
        XElement result = new XElement(Api + (op + "Result"));
        int status = 200;
        string message = "تایید شد";

        if (op == "RemainCreditByApiKey")
            result.Value = "0";     // a long result must hold a number even when the call fails
        if ((string)call.Element(Api + "apikey") != ApiKey)
        {
            status = 403;
            message = "کد شناسایی API-Key معتبر نمی‌باشد";
        }
        else if (op == "RemainCreditByApiKey")
            result.Value = Credit.ToString();
        else if (op == "SendSimpleByApikey")
        {
            string[] receptors = call.Element(Api + "receptor").Elements().Select(e => e.Value).ToArray();
            if (receptors.Length * Price > Credit)
            {
                status = 418;
                message = "اعتبار حساب شما کافی نیست";
            }
            else
                foreach (string number in receptors)
                {
                    Messages[++LastID] = new KeyValuePair<string, int>(number, Delivered);
                    Credit -= Price;
                    result.Add(new XElement(Api + "long", LastID));
                }
        }
        else if (op == "GetStatusByApikey")
            foreach (XElement id in call.Element(Api + "messageid").Elements())
                result.Add(new XElement(Api + "int", Messages.TryGetValue((long)id, out var kept) ? kept.Value : 100));
        else
            throw new NotSupportedException("Operation not served by this stand-in: " + op);

        Console.WriteLine(op + " -> " + status);
        return new object[] { result, new XElement(Api + "status", status), new XElement(Api + "statusmessage", message) };
    }

    static string Envelope(XElement content)
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting);
    }
}
