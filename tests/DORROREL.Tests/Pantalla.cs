/*
 * Ejecutar runs an action on a new STA thread with a Windows Forms timer that answers each open
 * CustomMessageBox every 150 ms. For each box, it records the label texts in Mensajes and presses
 * accept or cancel as Responder says. After the action, every open form is disposed, and the
 * calling thread waits up to three minutes before rethrowing any exception together with the
 * recorded messages. Campo and Llamar reach private fields and methods by reflection up the base
 * type chain, and Procesar pumps pending messages between steps. Mensajes and Responder are static
 * and shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Runs the program's windows on a UI thread of their own, answering the message boxes like a
/// user (OK/Yes, or the answer given) and recording their texts.
/// </summary>
public static class Pantalla
{
    /// <summary>
    /// Filled on the UI thread and read by the tests after Ejecutar has joined that thread. The
    /// tests clear it themselves.
    /// </summary>
    public static readonly List<string> Mensajes = new List<string>();
    /// <summary>
    /// true presses btnAceptar and false presses btnCancelar. Because the field is static, a value
    /// stays as set for every later run.
    /// </summary>
    public static bool Responder = true;

    public static void Ejecutar(Action accion)
    {
        Exception fallo = null;
        var hilo = new Thread(() =>
        {
            // The timer is created on the new thread, so its ticks run in that thread's message
            // loop, including the loops of modal dialogs.
            using (var t = new System.Windows.Forms.Timer { Interval = 150 })
            {
                t.Tick += (s, e) => Contestar();
                t.Start();
                try { accion(); }
                catch (Exception ex) { fallo = ex; }
                // The forms are disposed on the thread that created them. The list copy is needed
                // because disposing a form removes it from OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            }
        });
        // Windows Forms and the common dialogs need a single-threaded apartment.
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.Start();
        // An action that blocks, such as a modal window nobody closes, ends the wait with a
        // TimeoutException after three minutes.
        if (!hilo.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("the window did not return");
        // The original exception is kept as the inner exception, and the message adds the box
        // texts joined by " // ".
        if (fallo != null) throw new Exception(fallo.Message + " [mensajes: " + string.Join(" // ", Mensajes) + "]", fallo);
    }

    private static void Contestar()
    {
        // The list is copied because pressing a box's button can close it and change OpenForms
        // during the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f is GarbeLor.CustomMessageBox)
            {
                Mensajes.Add(string.Join(" | ", Todos(f).OfType<Label>().Select(l => l.Text)));
                Campo<Button>(f, Responder ? "btnAceptar" : "btnCancelar").PerformClick();
            }
        }
    }

    /// <summary>
    /// Depth first: each control is listed before its own children.
    /// </summary>
    public static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

    /// <summary>
    /// Type.GetField does not return private fields declared in base types, so each type in the
    /// chain is searched in turn. A field that is missing everywhere throws MissingFieldException,
    /// and a field of another type fails the cast.
    /// </summary>
    public static T Campo<T>(object o, string nombre)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, nombre);
    }

    public static object Llamar(object o, string metodo, params object[] argumentos)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            // DeclaredOnly makes each level check only its own methods, so the most derived
            // declaration wins. A name with several overloads on one type throws
            // AmbiguousMatchException.
            var m = t.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            if (m != null) return m.Invoke(o, argumentos);
        }
        throw new MissingMethodException(o.GetType().Name, metodo);
    }

    /// <summary>Lets the window handle its pending events (load, bindings, timers).</summary>
    public static void Procesar(int veces = 5)
    {
        // With the default of 5 rounds, the window gets about 100 ms of pumping in total.
        for (int i = 0; i < veces; i++) { Application.DoEvents(); Thread.Sleep(20); }
    }
}
