/*
 * Loads settings from the file named first, optionally replaces the URL with the second argument,
 * saves, then reports registration.
 */
#:project ../src/DynamicIP.csproj
using DynamicIP;

Setting setting = Setting.fromFile(args[0]);
if (args.Length > 1)
    setting.url = args[1];
setting.toFile(args[0]);
Console.WriteLine("url: " + setting.url);
try
{
    Console.WriteLine(setting.verify() ? "registered" : "not registered");
}
catch (System.Security.Cryptography.CryptographicException)
{
    Console.WriteLine("not registered");
}
