// Stand-in of the SMS gateways: `dotnet run --project stubs/Gateways -- [port] [login] [password]`.
using System;
using System.Threading;
using Gateways;

var port = args.Length > 0 ? int.Parse(args[0]) : 18025;
var login = args.Length > 1 ? args[1] : "demo";
var password = args.Length > 2 ? args[2] : "demo-pass";

using var proxy = new GatewayProxy(port, login, password);
Console.WriteLine($"SMS gateway stand-in on 127.0.0.1:{port}, account {login}");
Thread.Sleep(Timeout.Infinite);
