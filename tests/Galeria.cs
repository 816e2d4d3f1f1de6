using UnityEngine;
using Xunit;

public class Galeria : Prueba
{
    [Fact]
    public void UnDisparoAUnEnemigoGastaUnaBalaYDaCienPuntos()
    {
        Carga("Main game");
        DestroyProyectile enemigo = GameObject.Find("Enemigo 1").GetComponent<DestroyProyectile>();
        Dispara("Enemigo 1");
        Assert.Equal("4", Texto("Balas"));
        Assert.Equal("100", Texto("Puntuacion"));
        Assert.Equal("1", Texto("Racha"));
        Assert.Equal(2, enemigo.Lives);
        Assert.Contains("sound: PlatoRoto", salida.ToString());
        Assert.True(GameObject.Find("Plato(Clone)"));
        Consola.Espera(2.8f);
        Assert.False(enemigo.gameObject.activeSelf);
        Consola.Espera(0.2f);
        Assert.True(enemigo.gameObject.activeSelf);
    }
}
