/*
 * Loads settings, prints two flags, then prints the page at args[0].
 */
#:project ../src
using Crosstales.OnlineCheck.Util;

Config.Load();
Console.WriteLine($"DEBUG: {Config.DEBUG}, ENSURE_NAME: {Config.ENSURE_NAME}");
Console.WriteLine(new CTWebClientNotCached().DownloadString(args[0]));
