/*
 * Checks that every localization key the portal's source looks up has a text. It finds the
 * solution folder and scans the .cs and .razor files of three projects, skipping build and package
 * folders. KeysLookedUp gathers the keys with regular expressions and uses Arguments to split a
 * call's argument list. Each key is then asked of the portal's IStringLocalizer, and any key that
 * comes back as not found fails the test.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models.Resources;

namespace Torrinix.AdminPortal.Tests;

public class LocalizationTests
{
    /// <summary>
    /// Matches the start of an indexer look-up on a variable named Loc, loc or localizer, up to and
    /// including the opening bracket.
    /// </summary>
    private const string Lookup = @"\b(?:Loc|loc|localizer)\s*\[\s*";

    [Fact]
    public async Task EveryKeyThePortalLooksUpHasAText()
    {
        // The localizer comes from the portal's own service setup, so it reads the same resources
        // as the portal.
        await using var provider = PortalHost.Build();
        var loc = provider.GetRequiredService<IStringLocalizer<SelmelixResources>>();

        var root = AppContext.BaseDirectory;
        // Walks up from the test's output folder until it reaches a folder holding Torrinix.slnx.
        while (!File.Exists(Path.Combine(root, "Torrinix.slnx")))
        {
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar))!;
        }
        // Each key is collected once, across all files.
        var keys = new[] { "005_TorrinixAdminPortalModels", "006_TorrinixAdminPortal", "007_TorrinixAdminPortal" }
            .SelectMany(part => Directory.EnumerateFiles(Path.Combine(root, part), "*.*", SearchOption.AllDirectories))
            .Where(f => (f.EndsWith(".cs") || f.EndsWith(".razor")) && !Regex.IsMatch(f, @"[\\/](bin|obj|node_modules)[\\/]"))
            .SelectMany(f => KeysLookedUp(File.ReadAllText(f)))
            .Distinct()
            .ToList();
        // A floor on the count fails the test when the scan finds too little, for example from the
        // wrong folder, instead of passing on a near-empty list.
        Assert.True(keys.Count > 500, $"only {keys.Count} keys found");

        // ResourceNotFound marks keys the localizer has no text for; sorting keeps the failure
        // message stable.
        var missing = keys.Where(key => loc[key].ResourceNotFound).Order().ToList();
        Assert.True(missing.Count == 0, "no text for: " + string.Join(", ", missing));
    }

    /// <summary>
    /// The keys a source file names: literal look-ups, literals handed to a method that looks its
    /// parameter up, values of a key map that is looked up, and the names of an enum whose members a
    /// loop looks up.
    /// </summary>
    private static IEnumerable<string> KeysLookedUp(string source)
    {
        // Literal keys, including interpolated strings without braces: Loc["Save"] yields Save.
        foreach (Match literal in Regex.Matches(source, Lookup + @"\$?""([^""{}]*)""\s*\]"))
        {
            yield return literal.Groups[1].Value;
        }

        // Keys held in a variable, as in Loc[key] or Loc[this.key.Value], are traced back to a
        // method that has a string parameter of that name.
        foreach (var name in Regex.Matches(source, Lookup + @"(?:this\.)?(\w+)(?:\.Value)?\s*\]").Select(m => m.Groups[1].Value).Distinct())
        {
            foreach (Match method in Regex.Matches(source, @"(\w+)\s*\(([^()]*\bstring\??\s+" + name + @"\b[^()]*)\)"))
            {
                // The position of that parameter: in (int count, string key) it is 1.
                var index = method.Groups[2].Value.Split(',').ToList().FindIndex(p => Regex.IsMatch(p, @"\bstring\??\s+" + name + @"\b"));
                foreach (Match call in Regex.Matches(source, @"\b" + method.Groups[1].Value + @"\s*\("))
                {
                    var arguments = Arguments(source, call.Index + call.Length);
                    // Skips the declaration itself, whose match starts where the method's did, and
                    // keeps only arguments that are a single string literal: Title("Save") yields
                    // Save.
                    if (call.Index != method.Index && index < arguments.Count && Regex.IsMatch(arguments[index], @"^""[^""]*""$"))
                    {
                        yield return arguments[index].Trim('"');
                    }
                }
            }
        }

        // Look-ups that index a map, as in Loc[names[status]], take their keys from the map's
        // initializer.
        foreach (var map in Regex.Matches(source, Lookup + @"(\w+)\[").Select(m => m.Groups[1].Value).Distinct())
        {
            // In the map's new ... { ... }; initializer, the last string before each closing brace
            // is a key: { Status.On, "On_Text" } yields On_Text.
            foreach (Match value in Regex.Matches(Regex.Match(source, @"\b" + map + @"\s*=\s*new[^{]*\{(.*?)\};", RegexOptions.Singleline).Groups[1].Value, @",\s*""([^""]+)""\s*\}"))
            {
                yield return value.Groups[1].Value;
            }
        }

        // Loops over Enum.GetValues<T>() or Enum.GetValues(typeof(T)); the enum's name lands in
        // group 2 or group 3.
        foreach (Match loop in Regex.Matches(source, @"foreach\s*\(\s*[\w?]+\s+(\w+)\s+in\s+Enum\.GetValues(?:<(\w+)>\(\)|\(typeof\((\w+)\)\))"))
        {
            var variable = loop.Groups[1].Value;
            // Only the next 1500 characters, or the rest of the file if shorter, count as the
            // loop's body.
            var body = source.Substring(loop.Index, Math.Min(1500, source.Length - loop.Index));
            // The look-up either wraps the variable in an interpolated string, keeping its prefix
            // and suffix, or calls ToString() on it, which leaves both empty. With prefix Status_
            // and members On and Off, the keys are Status_On and Status_Off.
            var use = Regex.Match(body, Lookup + @"(?:\$""([^""{]*)\{" + variable + @"\}([^""]*)""|" + variable + @"\.ToString\(\))\s*\]");
            if (!use.Success)
            {
                continue;
            }
            var enumName = loop.Groups[2].Success ? loop.Groups[2].Value : loop.Groups[3].Value;
            // The enum is searched for in the assemblies of these three types; Single fails the
            // test if no enum, or more than one, has that name.
            var enumType = new[] { typeof(Program), typeof(SelmelixResources), typeof(DeviceStatus) }
                .SelectMany(a => a.Assembly.GetTypes())
                .Single(t => t.IsEnum && t.Name == enumName);
            foreach (var member in Enum.GetNames(enumType))
            {
                yield return use.Groups[1].Value + member + use.Groups[2].Value;
            }
        }
    }

    /// <summary>The arguments of a call, from just after its opening parenthesis.</summary>
    private static List<string> Arguments(string source, int start)
    {
        var arguments = new List<string>();
        // Depth counts open brackets, so commas inside nested calls, indexers and initializers do
        // not split an argument.
        var depth = 0;
        var inString = false;
        var from = start;
        for (var i = start; i < source.Length; i++)
        {
            var c = source[i];
            if (inString)
            {
                // A quote ends the string unless a backslash comes right before it.
                inString = c != '"' || source[i - 1] == '\\';
            }
            else if (c == '"')
            {
                inString = true;
            }
            else if (c is '(' or '[' or '{')
            {
                depth++;
            }
            else if (c is ')' or ']' or '}' && depth > 0)
            {
                depth--;
            }
            else if (c is ',' or ')' && depth == 0)
            {
                // An empty call yields one empty argument, which no string literal pattern
                // matches.
                arguments.Add(source[from..i].Trim());
                from = i + 1;
                if (c == ')')
                {
                    break;
                }
            }
        }
        return arguments;
    }
}
