// The host's part: a new session with the SMS settings from the command line; with a certificate,
// the MultiInfo settings through the extender; then the service picked by its name sends the text.
using System;
using System.IO;
using System.Linq;
using Mirivio.Business;
using Mirivio.Business.LookupInfo;
using Mirivio.Core.Smsing;
using Mirivio.Smsing;

// Exits with 2 on a wrong argument count, 1 on any exception and 0 after printing one
// tab-separated line per send result. Every setting is written into the new session's
// configuration before any service object exists.
if (args.Length != 6 && args.Length != 8)
{
    Console.Error.WriteLine("usage: <service> <login> <password> <sender> <to[,to...]> <text> [<certificate.pfx> <serviceId>]");
    return 2;
}
try
{
    var session = new Session();
    var settings = session.GetCore().Config.SmsSettings;
    settings.DefaultSmsServiceName = args[0];
    settings.UserName = args[1];
    settings.Password = args[2];
    settings.SenderNumber = args[3];

    if (args.Length == 8)
    {
        var extender = new SmsingCertificatesExtender { Session = session };
        var action = new ActionEventArgs(new Context(session), ActionEventArgs.Actions.New);
        // The code expects the New action to leave a QueryContextInformation in FocusedData, which
        // the next line answers with the file name and bytes.
        extender.CertificateList.OnAction(action);
        ((QueryContextInformation)action.FocusedData).Answer(new NamedStream(args[6], File.ReadAllBytes(args[6])));
        var certificates = ((EnumerableItem)extender.GetListMultiinfoCertificate()).View.Cast<Attachment>();
        // Single throws when no listed certificate, or more than one, has the file's bare name, so
        // the catch below reports it.
        extender.MultiinfoCertificate = certificates.Single(a => a.Name == Path.GetFileName(args[6]));
        extender.MultiinfoServiceId = args[7];
        Console.WriteLine($"Certificate: {extender.MultiinfoCertificate.Name}, service id: {extender.MultiinfoServiceId}, IsVisible: {extender.IsVisible}");
    }

    // This is a prefix match in GetTypes order, so a short name can select a type whose name only
    // begins with it. The type found must have a constructor that takes the session.
    var type = typeof(SmsingCertificatesExtender).Assembly.GetTypes().FirstOrDefault(t => t.Name.StartsWith("SmsService_" + args[0]))
        ?? throw new ArgumentException("Nieznany serwis SMS: " + args[0]);
    var service = (SmsServiceStandard)Activator.CreateInstance(type, session);
    var to = args[4].Split(',');
    // One recipient uses the single-number overload, wrapped in an array so the loop below handles
    // both cases alike.
    var outputs = to.Length == 1 ? new[] { service.SendSms(to[0], args[5]) } : service.SendSms(to, args[5]);
    foreach (var output in outputs)
        Console.WriteLine($"{output.Id}\t{output.To}\t{output.Description}\t{output.Status}");
    return 0;
}
catch (Exception ex)
{
    // Activator.CreateInstance wraps a constructor's exception in a TargetInvocationException, so
    // the inner message is printed when there is one.
    Console.WriteLine((ex.InnerException ?? ex).Message);
    return 1;
}
