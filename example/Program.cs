// The start: it does the host's part that Unity does for the scripts in src/. It builds the objects of the
// scene being loaded (Escenas), then reads commands from standard input, one a line, and runs frames.
// Usage: dotnet run --project example [SCENE]
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Consola.Run(args.Length > 0 ? args[0] : "Shoot and test main menu", Console.In);

public static class Consola
{
    const float Fotograma = 1f / 30;

    public static void Run(string escena, TextReader entrada)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.build = Escenas.Build;
        Host.quit = false;
        Host.Load(escena);
        string linea;
        while (!Host.quit && (linea = entrada.ReadLine()) != null)
        {
            string[] w = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (w.Length > 0)
                    Orden(w);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.InnerException ?? e);
            }
        }
    }

    static void Orden(string[] w)
    {
        switch (w[0])
        {
            case "click": Host.Click(float.Parse(w[1]), float.Parse(w[2])); break;
            case "key": Host.Key(Enum.Parse<KeyCode>(w[1])); break;
            case "axis": Host.Axis(float.Parse(w[1]), float.Parse(w[2])); break;
            case "wait": Espera(float.Parse(w[1])); break;
            case "press": Pulsa(w[1], w.Length > 2 ? w[2] : null); break;
            case "set": Asigna(w[1], w[2]); break;
            case "show": Muestra(); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    // Frames of a fixed length.
    public static void Espera(float segundos)
    {
        for (int i = 0; i < Math.Round(segundos / Fotograma) && !Host.quit; i++)
            Host.Frame(Fotograma);
    }

    // A UI button or slider: the public method of the component of that type on an active object, with the
    // number as its argument where it takes one and its default where it has one. A coroutine is started.
    static void Pulsa(string destino, string numero)
    {
        string[] tm = destino.Split('.');
        MonoBehaviour b = Componente(tm[0]);
        MethodInfo m = b.GetType().GetMethod(tm[1]);
        object[] argumentos = m.GetParameters().Select(p => numero == null ? p.DefaultValue : Convert.ChangeType(numero, p.ParameterType)).ToArray();
        IEnumerator rutina = m.Invoke(b, argumentos) as IEnumerator;
        if (rutina != null)
            b.StartCoroutine(rutina);
    }

    // A public field changed as the editor's inspector does while playing.
    static void Asigna(string destino, string valor)
    {
        string[] tf = destino.Split('.');
        MonoBehaviour b = Componente(tf[0]);
        FieldInfo f = b.GetType().GetField(tf[1]);
        f.SetValue(b, Convert.ChangeType(valor, f.FieldType));
    }

    static MonoBehaviour Componente(string tipo)
    {
        MonoBehaviour b = Host.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == tipo);
        if (b == null)
            throw new ArgumentException("no active " + tipo + " in the scene");
        return b;
    }

    // What the screen holds: the scene's name, the active texts and sliders, and the active objects with a collider.
    static void Muestra()
    {
        Console.WriteLine("scene: " + Application.loadedLevelName);
        GameObject[] activos = Host.scene.Where(o => o.activeInHierarchy).ToArray();
        foreach (GameObject o in activos)
        {
            if (o.GetComponent<Text>())
                Console.WriteLine(o.name + ": " + o.GetComponent<Text>().text);
            if (o.GetComponent<Slider>())
                Console.WriteLine(o.name + ": " + o.GetComponent<Slider>().value);
        }
        foreach (GameObject o in activos.Where(o => o.GetComponent<Collider>()))
            Console.WriteLine(o.tag + " " + o.name + " at " + o.transform.position.x + " " + o.transform.position.y);
    }
}
