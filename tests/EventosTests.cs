using UnityEngine;
using Xunit;

public class EventosTests : Escena
{
	readonly GameObject player, camara, selector;
	readonly Reloj reloj;
	readonly eventos lugar;

	public EventosTests()
	{
		player = new GameObject("jugador") { tag = "Player" };
		player.AddComponent<controlador>();
		player.AddComponent<MouseLook>();
		player.AddComponent<jugador>().enabled = false;
		(reloj, camara, selector) = (Con<Reloj>("reloj"), Con<Animation>("camara").gameObject, Inactivo("selector"));
		lugar = Con<eventos>("lugar");
		(lugar.jugador, lugar.camara, lugar.camaraObjetoDormir, lugar.objetoDormir, lugar.RelojPrincipal) = (player, camara, camara, selector, reloj.gameObject);
		(lugar.fadeIn, lugar.fadeOut, lugar.tiempoEsperar, lugar.tiempoAñadirComida) = ("in", "out", 2, 3);
		lugar.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
	}

	bool Fundido(string fade) => camara.GetComponent<Animation>().IsPlaying(fade);
	bool Anda => player.GetComponent<controlador>().enabled;

	// El boton del selector de hora, con sus textos.
	tiempoDormir Selector(int horas, int minutos)
	{
		var d = Con<TextMesh>("boton").gameObject.AddComponent<tiempoDormir>();
		(d.cama, d.tiempoHoras, d.tiempoMinutos) = (lugar.gameObject, horas, minutos);
		(d.ObjHora, d.ObjMinutos) = (Con<TextMesh>("hora").gameObject, Con<TextMesh>("minutos").gameObject);
		return d;
	}

	[Fact]
	public void ComerFundeYAdelantaElReloj()
	{
		lugar.comida = true;
		Pulsar(KeyCode.E);
		Assert.True(Fundido("in") && !Anda);
		Correr(2.1f);
		Assert.True(Fundido("out") && Anda);
		Assert.Equal(3, reloj.horas);
		Pulsar(KeyCode.E);
		Assert.True(Fundido("out"));
		Correr(4.8f);
		Pulsar(KeyCode.E);
		Assert.True(Fundido("in"));
	}

	// Se acuesta con el reloj en horasReloj, elige despertar en el selector y devuelve el sueno ganado.
	int Dormir(int horasReloj, int despertar)
	{
		(lugar.dormir, reloj.horas) = (true, horasReloj);
		var boton = Selector(despertar, 30);
		boton.transform.SetParent(selector.transform);
		Pulsar(KeyCode.E);
		Assert.True(selector.active && !camara.active && !Anda && !player.GetComponent<MouseLook>().enabled);
		boton.gameObject.SendMessage("OnMouseDown");
		Host.Frame(0.1f);
		Assert.True(!selector.active && camara.active && Anda && player.GetComponent<MouseLook>().enabled);
		Assert.Equal((despertar, 30), (reloj.horas, reloj.minutos));
		return player.GetComponent<jugador>().sueno;
	}

	[Fact]
	public void DormirDeNocheGanaCuatroPorHoraYSeUsaA10s()
	{
		Assert.Equal(24, Dormir(22, 6));
		Correr(9.8f);
		Pulsar(KeyCode.E);
		Assert.False(selector.active);
		Host.Frame(0.1f);
		Pulsar(KeyCode.E);
		Assert.True(selector.active);
	}

	[Fact]
	public void DormirDeDiaGanaDosPorHora()
	{
		Assert.Equal(12, Dormir(3, 6));
	}

	[Fact]
	public void SoloElJugadorActivaElLugar()
	{
		lugar.comida = true;
		lugar.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
		lugar.gameObject.SendMessage("OnTriggerEnter", Con<Collider>("caja"));
		Pulsar(KeyCode.E);
		Assert.True(Anda);
	}

	[Fact]
	public void TiempoDormirMuestraLaHoraYLaDaALaCama()
	{
		var d = Selector(7, 5);
		Cursor.visible = false;
		Host.Frame(0.1f);
		Assert.Equal(("07", "05", true), (Texto(d.ObjHora), Texto(d.ObjMinutos), Cursor.visible));
		d.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.blue, d.GetComponent<TextMesh>().color);
		d.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, d.GetComponent<TextMesh>().color);
		d.gameObject.SendMessage("OnMouseDown");
		Assert.Equal((7, 5, true), (lugar.tiempoHorasDormir, lugar.tiempoMinutosDormir, lugar.puedeDormir));
	}

	[Theory]
	[InlineData(24, 60, "00", "00")]
	[InlineData(-1, -1, "23", "59")]
	[InlineData(10, 10, "10", "10")]
	public void TiempoDormirDaLaVueltaYUsaDosCifras(int horas, int minutos, string textoHoras, string textoMinutos)
	{
		var d = Selector(horas, minutos);
		Host.Frame(0.1f);
		Assert.Equal((textoHoras, textoMinutos), (Texto(d.ObjHora), Texto(d.ObjMinutos)));
	}
}
