// One short example of editing a language file through LanguagePresenter:
//   LanguageEditorExample.exe <file.lang> [edit ...]
// edits, applied in order: add=<column>  rename=<old>:<new>  remove=<column>
//   set=<key>:<column>:<value>  copyww=<key>[:<search>]  save  country=<column>
using System;
using System.Collections.Generic;
using System.Linq;
using LanleTro.Language;

/// <summary>
/// The plainest view: prints the grid it is given.
/// </summary>
class ConsoleLanguageView : ILanguageView
{
    /// <summary>
    /// Only SetDataInView sets this. Main reads it right after SetFile to learn whether the
    /// presenter passed any data to the view, and exits with code 1 while it is still false.
    /// </summary>
    public bool Loaded { get; private set; }

    public void SelectFile()
    {
        // The file is named on the command line.
    }

    /// <summary>
    /// Left empty because Main calls the presenter directly.
    /// </summary>
    public void SetPresenter(ILanguagePresenter presenter)
    {
    }

    public void SetDataInView(Dictionary<string, Dictionary<string, string>> items, List<string> columns)
    {
        Loaded = true;
        Console.WriteLine("key | " + string.Join(" | ", columns));
        foreach (var item in items)
            Console.WriteLine(item.Key + " | " + string.Join(" | ", columns.Select(c => item.Value.TryGetValue(c, out string v) ? v : "")));
        Console.WriteLine();
    }
}

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: LanguageEditorExample.exe <file.lang> [edit ...]");
            return 2;
        }
        var view = new ConsoleLanguageView();
        var presenter = new LanguagePresenter();
        presenter.SetView(view);
        Console.WriteLine("> load " + args[0]);
        presenter.SetFile(args[0]);
        if (!view.Loaded)
        {
            Console.WriteLine("The file could not be loaded: " + args[0]);
            return 1;
        }
        foreach (string edit in args.Skip(1))
        {
            Console.WriteLine("> " + edit);
            // Only the first '=' splits the edit, and the values split on at most two ':', so the
            // last value may hold colons: set=title:en:a:b gives title, en and "a:b". An edit
            // without '=' gets no values.
            string[] parts = edit.Split(new[] { '=' }, 2);
            string[] values = parts.Length > 1 ? parts[1].Split(new[] { ':' }, 3) : new string[0];
            switch (parts[0])
            {
                case "add": presenter.AddColumn(values[0]); break;
                case "rename": presenter.RenameColumn(values[0], values[1]); break;
                case "remove": presenter.RemoveColumn(values[0]); break;
                // Only the set edit refreshes the view afterwards with SetViewData, so that the
                // new value is printed.
                case "set": presenter.UpdateModelItem(values[0], values[1], values[2]); presenter.SetViewData(); break;
                case "copyww": presenter.CopyWWValue(values[0], values.Length > 1 ? values[1] : null); break;
                case "save": presenter.SaveModel(); Console.WriteLine("saved " + args[0]); break;
                case "country": Console.WriteLine(values[0] + " belongs to country \"" + presenter.CompareCountryLanguage(values[0]) + "\""); break;
                // An unknown edit ends the run with code 2. Edits before it stay applied in
                // memory, and they reach the file only if a save came earlier.
                default: Console.WriteLine("unknown edit: " + edit); return 2;
            }
        }
        return 0;
    }
}
