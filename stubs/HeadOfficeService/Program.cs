// Stands in for the local relay web service (RallaLia_LanService) and the head office's service (RallaLia_Service):
// SOAP 1.1 over HttpListener, remembering in memory which reports each company submitted for each month.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

class HeadOfficeService
{
	const string Ns = "http://www.RallaLia.net.cn";
	static string user, pwd;
	static HashSet<string> submitted = new HashSet<string>();

	static void Main(string[] args)
	{
		user = args[1];
		pwd = args[2];
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("HeadOfficeService listening on http://127.0.0.1:" + args[0] + "/");
		while (true)
		{
			HttpListenerContext ctx = listener.GetContext();
			string reply;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(ctx.Request.InputStream);
				// The operation is taken from the first element in the SOAP Body, and the
				// SOAPAction header is never read, whereas an ASP.NET .asmx service picks the
				// method from SOAPAction by default.
				XmlElement op = (XmlElement)doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
				string result = Answer(ctx.Request.Url.AbsolutePath.ToLowerInvariant(), op);
				reply = "<" + op.LocalName + "Response xmlns=\"" + Ns + "\"><" + op.LocalName + "Result>" + SecurityElement.Escape(result)
					+ "</" + op.LocalName + "Result></" + op.LocalName + "Response>";
			}
			catch (Exception e)
			{
				ctx.Response.StatusCode = 500;
				reply = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
			}
			byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ reply + "</soap:Body></soap:Envelope>");
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.KeepAlive = false;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.Close();
		}
	}

	static string Answer(string path, XmlElement op)
	{
		bool lan = path == "/rallalia_lanservice/rallalia_lanservice.asmx";
		if (!lan && path != "/rallalia_service/rallalia_service.asmx") throw new Exception("No service at " + path);
		switch ((lan ? "lan:" : "") + op.LocalName)
		{
			case "TestConnect":
				return "OK";
			case "IsReported2":
			case "lan:SelectData3":
				if (!LoggedIn(op)) return "-1";
				return Due(Arg(op, "CompName"), Arg(op, "imonth"), Arg(op, "reportcode"));
			case "SubmitReport2":
			case "lan:SubmitReport2":
				if (!LoggedIn(op)) return "-4";
				object o = new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(Arg(op, "bData"))));
				return Store(Arg(op, "CompName"), ((DataSetSurrogate)o).ConvertToDataSet());
			case "lan:SerData2":
				if (!LoggedIn(op)) return "-4";
				XmlSerializer xs = new XmlSerializer(typeof(DataSet), new XmlRootAttribute("ds") { Namespace = Ns });
				return Store(Arg(op, "CompName"), (DataSet)xs.Deserialize(new XmlNodeReader(op["ds", Ns])));
		}
		throw new Exception("No operation " + op.LocalName + " at " + path);
	}

	static string Arg(XmlElement op, string name)
	{
		XmlElement e = op[name, Ns];
		return e == null ? "" : e.InnerText;
	}

	static bool LoggedIn(XmlElement op)
	{
		return Arg(op, "UserName") == user && Arg(op, "UserPwd") == pwd;
	}

	static string Key(string company, string month, string report)
	{
		DateTime d;
		if (DateTime.TryParse(month, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) month = d.ToString("yyyy-M");
		return company + "|" + month + "|" + report.Trim();
	}

	static string Due(string company, string month, string report)
	{
		return submitted.Contains(Key(company, month, report)) ? "1" : "3";
	}

	static string Store(string company, DataSet ds)
	{
		List<string> keys = new List<string>();
		foreach (DataRow r in ds.Tables["报表记录"].Rows)
			foreach (string id in r["报表ID"].ToString().Split(','))
			{
				string k = Key(company, r["月份"].ToString(), id);
				if (submitted.Contains(k)) return r["月份"] + "月份的报表" + id + "已经上报过，不能再次上报。";
				keys.Add(k);
			}
		submitted.UnionWith(keys);
		return "提交成功";
	}
}
