using System;

// Usage: dotnet run --project example -- URL NAME VALUE
foreach (var parameter in HttpHelper.ParseQueryString(args[0]))
{
    Console.WriteLine(parameter.Key + " = " + parameter.Value);
}
Console.WriteLine(HttpHelper.ReplaceQueryStringParameter(args[0], args[1], args[2]));
