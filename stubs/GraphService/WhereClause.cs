// Part of the stand-in for the Cosmos DB account (DocumentStore): cosmosdb-server parses a condition in time that grows
// about sixfold with each level of nested parentheses, and the project's LINQ-built queries nest one level per operand
// (`((((a) OR (b)) OR (c)) OR (d))`): such a query holds the server for minutes. The condition is passed on with the
// parentheses its AND/OR/NOT precedence needs only; what it does not recognise is passed on unchanged.
using System.Text;
using System.Text.RegularExpressions;

namespace Torrinix.GraphService;

public static class WhereClause
{
    private abstract record Node;
    private sealed record Atom(string Text) : Node;
    private sealed record Not(Node Operand) : Node;
    private sealed record Junction(string Operator, List<Node> Operands) : Node;

    /// <summary>The query with the condition of its WHERE clause (up to ORDER BY/OFFSET/GROUP BY) simplified.</summary>
    public static string Simplify(string sql)
    {
        var where = Regex.Match(sql, @"\sWHERE\s", RegexOptions.IgnoreCase);
        if (!where.Success || Regex.IsMatch(sql, @"\bBETWEEN\b", RegexOptions.IgnoreCase)) return sql;
        var start = where.Index + where.Length;
        var rest = sql[start..];
        var tail = Regex.Match(rest, @"\s+(ORDER\s+BY|OFFSET|GROUP\s+BY)\b(?=(?:[^'""]|'[^']*'|""[^""]*"")*$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        var condition = tail.Success ? rest[..tail.Index] : rest;
        try
        {
            var tokens = Tokenize(condition);
            var position = 0;
            var node = ParseOr(tokens, ref position);
            if (position != tokens.Count) return sql;
            return sql[..start] + Print(node, 0) + (tail.Success ? rest[tail.Index..] : "");
        }
        catch (FormatException)
        {
            return sql;
        }
    }

    private static List<string> Tokenize(string text)
    {
        var tokens = new List<string>();
        var i = 0;
        while (i < text.Length)
        {
            var c = text[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c is '(' or ')') { tokens.Add(c.ToString()); i++; continue; }
            var begin = i;
            if (c is '\'' or '"')
            {
                i = text.IndexOf(c, i + 1);
                if (i < 0) throw new FormatException();
                i++;
            }
            else
            {
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] is not ('(' or ')' or '\'' or '"')) i++;
            }
            tokens.Add(text[begin..i]);
        }
        return tokens;
    }

    private static bool Is(List<string> tokens, int position, string keyword)
        => position < tokens.Count && string.Equals(tokens[position], keyword, StringComparison.OrdinalIgnoreCase);

    private static Node ParseOr(List<string> tokens, ref int position) => ParseJunction(tokens, ref position, "OR");

    private static Node ParseJunction(List<string> tokens, ref int position, string op)
    {
        var operands = new List<Node>();
        do
        {
            var operand = op == "OR" ? ParseJunction(tokens, ref position, "AND") : ParseNot(tokens, ref position);
            if (operand is Junction j && j.Operator == op) operands.AddRange(j.Operands);
            else operands.Add(operand);
        } while (Is(tokens, position, op) && ++position > 0);
        return operands.Count == 1 ? operands[0] : new Junction(op, operands);
    }

    private static Node ParseNot(List<string> tokens, ref int position)
    {
        if (Is(tokens, position, "NOT") && !Is(tokens, position + 1, "IN") )
        {
            position++;
            return new Not(ParseNot(tokens, ref position));
        }
        if (position < tokens.Count && tokens[position] == "(")
        {
            var inner = position + 1;
            var node = ParseOr(tokens, ref inner);
            if (inner < tokens.Count && tokens[inner] == ")" && (inner + 1 == tokens.Count || tokens[inner + 1] == ")" || Is(tokens, inner + 1, "AND") || Is(tokens, inner + 1, "OR")))
            {
                position = inner + 1;
                return node;
            }
        }
        // A comparison, a function call or a parenthesised scalar: everything up to AND/OR/`)` outside parentheses.
        var text = new StringBuilder();
        var depth = 0;
        while (position < tokens.Count && (depth > 0 || !(tokens[position] == ")" || Is(tokens, position, "AND") || Is(tokens, position, "OR"))))
        {
            var token = tokens[position++];
            if (token == "(") depth++;
            else if (token == ")") depth--;
            if (text.Length > 0 && token != ")" && text[^1] != '(' && !(token == "(" && char.IsLetterOrDigit(text[^1]))) text.Append(' ');
            text.Append(token);
        }
        if (text.Length == 0 || depth != 0) throw new FormatException();
        return new Atom(text.ToString());
    }

    /// <summary>Precedence: NOT 3, AND 2, OR 1; an operand in a context of higher precedence gets parentheses.</summary>
    private static string Print(Node node, int context) => node switch
    {
        Atom a => a.Text,
        Not n => Wrap($"NOT {Print(n.Operand, 3)}", 3, context),
        Junction j => Wrap(string.Join($" {j.Operator} ", j.Operands.Select(o => Print(o, j.Operator == "AND" ? 2 : 1))), j.Operator == "AND" ? 2 : 1, context),
        _ => throw new FormatException()
    };

    private static string Wrap(string text, int precedence, int context) => precedence < context ? $"({text})" : text;
}
