using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Risponde, una dopo l'altra, alle finestre modali che si aprono mentre gira un'azione, come
/// farebbe l'utente: un testo è il pulsante da premere in un MessageBox; in una finestra dei file
/// è il percorso da scegliere ("" la annulla); un Action&lt;Form&gt; è quello che l'utente fa
/// nella finestra, che poi si chiude. Ritorna "titolo: messaggio" di ogni MessageBox.
/// </summary>
static class Finestre
{
    public static List<string> rispondi(Action azione, params object[] risposte)
    {
        List<string> messaggi = new List<string>();
        HashSet<Form> viste = new HashSet<Form>();
        Exception errore = null;
        int prossima = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !viste.Contains(x));
            if (f == null) return;
            viste.Add(f);
            object risposta = prossima < risposte.Length ? risposte[prossima++] : null;
            FieldInfo testo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (testo != null)
                messaggi.Add(f.Text + ": " + testo.GetValue(f));
            if (risposta is Action<Form>)
                f.BeginInvoke((Action)(() =>
                {
                    try { ((Action<Form>)risposta)(f); }
                    catch (Exception ex) { errore = ex; }
                    f.Close();
                }));
            else if (testo == null && risposta is string && !risposta.Equals(""))
            {
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)risposta;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }
            else
            {
                Button pulsante = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == (risposta as string == "" ? "Cancel" : risposta as string));
                if (pulsante == null)
                {
                    messaggi.Add("inattesa: " + f.Text);
                    f.Close();
                }
                else
                    pulsante.PerformClick();
            }
        };
        timer.Start();
        try { azione(); }
        finally { timer.Dispose(); }
        if (errore != null)
            throw new Exception("nella finestra", errore);
        Assert.Equal(risposte.Length, prossima);
        return messaggi;
    }

    public static T trova<T>(Control finestra, string nome) where T : Control
    {
        return (T)finestra.Controls.Find(nome, true)[0];
    }

    public static void premi(Control finestra, string nome)
    {
        trova<Button>(finestra, nome).PerformClick();
    }
}
