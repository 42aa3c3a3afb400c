/*
 * Holds seven static tables that map a word to an integer; the class has no methods, so each table
 * is read directly by whatever code names it. The same key often has different values in different
 * tables, so the table consulted decides the number. For example, "case" gives 100, 200 and 300 in
 * the second, sixth and seventh tables. Every table uses the default string comparer, which is
 * case-sensitive, so "DEFAULT" and "default" are different keys.
 */
using System.Collections.Generic;

/// <summary>
/// The fields are not readonly and the dictionaries are mutable, so any code in the assembly can
/// replace or edit a table, and every later reader sees the change.
/// </summary>
internal class LookupTables
{
    /// <summary>
    /// The initializer calls Add for each pair, so adding a key that is already present makes the
    /// type fail to initialize. "DEFAULT" is an ordinary key whose value is returned only when that
    /// exact word is looked up. A word that is absent makes the indexer throw KeyNotFoundException,
    /// while TryGetValue returns false. "REM" holds the only negative value in any table.
    /// </summary>
    internal static Dictionary<string, int> FirstLookup = new Dictionary<string, int>
    {
        {
            "",
            1
        },
        {
            "REM",
            -1
        },
        {
            "if",
            5
        },
        {
            "then",
            5
        },
        {
            "else",
            7
        },
        {
            "signal",
            7
        },
        {
            "execute",
            10
        },
        {
            "select",
            10
        },
        {
            "when",
            11
        },
        {
            "otherwise",
            11
        },
        {
            "do",
            15
        },
        {
            "end",
            20
        },
        {
            "procedure",
            21
        },
        {
            "type",
            24
        },
        {
            "list",
            24
        },
        {
            "call",
            30
        },
        {
            "return",
            30
        },
        {
            "exit",
            30
        },
        {
            "DEFAULT",
            20
        }
    };

    /// <summary>
    /// Every entry is 100. Seven of these keys, such as "alpha" and "numeric", also appear in
    /// FourthLookup with 10.
    /// </summary>
    internal static Dictionary<string, int> SecondLookup = new Dictionary<string, int>
    {
        {
            "alpha",
            100
        },
        {
            "array_id",
            100
        },
        {
            "case",
            100
        },
        {
            "duration",
            100
        },
        {
            "index",
            100
        },
        {
            "lower_bound",
            100
        },
        {
            "numeric",
            100
        },
        {
            "object_node",
            100
        },
        {
            "parameter_type_name",
            100
        },
        {
            "record_type_name",
            100
        },
        {
            "subtype_name",
            100
        },
        {
            "subtype_id",
            100
        },
        {
            "value",
            100
        },
        {
            "width",
            100
        }
    };

    /// <summary>
    /// Most entries are 10. "exit" gives 30 both here and in FirstLookup, but "procedure" gives 30
    /// here and 21 there.
    /// </summary>
    internal static Dictionary<string, int> ThirdLookup = new Dictionary<string, int>
    {
        {
            "definition",
            10
        },
        {
            "discrete_range",
            10
        },
        {
            "else_statement",
            10
        },
        {
            "explicit_range",
            10
        },
        {
            "expression",
            10
        },
        {
            "initial_value",
            10
        },
        {
            "lower_bound",
            10
        },
        {
            "member",
            10
        },
        {
            "name_list",
            10
        },
        {
            "name",
            10
        },
        {
            "parameter_list",
            10
        },
        {
            "range",
            10
        },
        {
            "signal_component",
            10
        },
        {
            "target_variable",
            10
        },
        {
            "test",
            10
        },
        {
            "upper_bound",
            10
        },
        {
            "wide",
            10
        },
        {
            "comma",
            10
        },
        {
            "DEFAULT",
            20
        },
        {
            "exit",
            30
        },
        {
            "procedure",
            30
        }
    };

    /// <summary>
    /// All nine entries are 10, and "explicit_range" and "wide" also appear in ThirdLookup with the
    /// same value.
    /// </summary>
    internal static Dictionary<string, int> FourthLookup = new Dictionary<string, int>
    {
        {
            "alpha",
            10
        },
        {
            "explicit_range",
            10
        },
        {
            "index",
            10
        },
        {
            "numeric",
            10
        },
        {
            "parameter_type_name",
            10
        },
        {
            "record_type_name",
            10
        },
        {
            "subtype_name",
            10
        },
        {
            "value",
            10
        },
        {
            "wide",
            10
        }
    };

    /// <summary>
    /// "signal" gives 30 here but 7 in FirstLookup, and "DEFAULT" gives 10 here against 20 in the
    /// first and third tables.
    /// </summary>
    internal static Dictionary<string, int> FifthLookup = new Dictionary<string, int>
    {
        {
            "DEFAULT",
            10
        },
        {
            "signal",
            30
        }
    };

    /// <summary>
    /// This table has a single key, so any word other than "case" is a miss.
    /// </summary>
    internal static Dictionary<string, int> SixthLookup = new Dictionary<string, int>
    {
        {
            "case",
            200
        }
    };

    /// <summary>
    /// This table has the same single key as SixthLookup but maps it to 300 instead of 200.
    /// </summary>
    internal static Dictionary<string, int> SeventhLookup = new Dictionary<string, int>
    {
        {
            "case",
            300
        }
    };
}
