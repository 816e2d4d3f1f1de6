// What every test starts from: the example's scene builders, nothing saved, normal time, no streak, axes
// at rest, not quitting, ads that finish, and standard output captured (standard error, the scripts' log,
// is dropped).
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba : IDisposable
{
    readonly TextWriter consola = Console.Out;
    readonly TextWriter errores = Console.Error;
    protected readonly StringWriter salida = new StringWriter();

    protected Prueba()
    {
        Console.SetOut(salida);
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Hitstreak.GolpesSeguidos = 0;
        Hitstreak.Tiempo = 0;
        Hitstreak.ElTiempoCorre = false;
        Host.Axis(0, 0);
        Host.quit = false;
        Advertisement.result = ShowResult.Finished;
        Host.build = Escenas.Build;
    }

    public void Dispose()
    {
        Console.SetOut(consola);
        Console.SetError(errores);
    }

    protected static void Carga(string escena)
    {
        Host.Load(escena);
        Consola.Espera(0.1f);
    }

    protected static T Busca<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    protected static string Texto(string objeto)
    {
        return GameObject.Find(objeto).GetComponent<Text>().text;
    }

    // A click on the object's place, and a few frames.
    protected static void Dispara(string objeto)
    {
        Vector3 p = GameObject.Find(objeto).transform.position;
        Host.Click(p.x, p.y);
        Consola.Espera(0.1f);
    }
}
