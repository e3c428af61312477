using UnityEngine;
using Xunit;

public class JugadorTests : Escena
{
	readonly jugador j;

	public JugadorTests()
	{
		j = Con<jugador>("jugador");
		j.player = j.gameObject;
		j.gameObject.AddComponent<controlador>().velocidadCaminar = 100000;
		(j.cabeza, j.efectos, j.AnimacionSueño) = (Con<movimientoCabeza>("cabeza"), Con<Animation>("efectos").gameObject, new[] { "50", "40", "30", "20", "" });
		(j.valorHambre, j.valorSueno, j.valorSed) = (Con<TextMesh>("hambre").gameObject, Con<TextMesh>("sueno").gameObject, Con<TextMesh>("sed").gameObject);
	}

	(string, string, string) Hud => (Texto(j.valorHambre), Texto(j.valorSed), Texto(j.valorSueno));

	[Fact]
	public void NecesidadesBajanCadaTiempoMaximoYSeMuestran()
	{
		(j.hambre, j.HambreQuitarXTiempo, j.tiempoMenosHambre) = (10, 1, 0.5f);
		(j.sed, j.sedQuitarXTiempo, j.tiempoMenosSed) = (20, 2, 1);
		(j.sueno, j.suenoQuitarXTiempo, j.tiempoMenosSueno, j.tiempoMaximo) = (90, 3, 1.5f, 2);
		Correr(1.7f);
		Assert.Equal(("9", "18", "87"), Hud);
		Correr(2.1f);
		Assert.Equal(("8", "16", "84"), Hud);
		// bajando de 3 en 3 pasa de 52 a 49: el umbral de 50 frena igual
		j.sueno = 52;
		Correr(2.2f);
		Assert.Equal(75000, j.GetComponent<controlador>().velocidadCaminar);
	}

	[Theory]
	[InlineData(50, 0.9f)]
	[InlineData(40, 0.8f)]
	[InlineData(30, 0.65f)]
	[InlineData(20, 0.5f)]
	public void CadaUmbralDeSuenoFrenaAlJugador(int sueno, float cabeza)
	{
		j.sueno = sueno;
		Host.Frame(0.1f);
		Assert.True(j.efectos.GetComponent<Animation>().IsPlaying("" + sueno));
		Assert.Equal(75000, j.GetComponent<controlador>().velocidadCaminar);
		Assert.Equal((cabeza, sueno - 1), (j.cabeza.velocidad, j.sueno));
	}
}

public class EnemigoTests : Escena
{
	readonly IAenemigo ia;
	readonly vidaJugador vida;

	public EnemigoTests()
	{
		vida = Con<vidaJugador>("jugador");
		(vida.gameObject.tag, vida.cantidadVida) = ("Player", 100);
		vida.gameObject.AddComponent<Collider>();
		ia = Con<NavMeshAgent>("enemigo").gameObject.AddComponent<IAenemigo>();
		(ia.modeloEnemigo, ia.animacionCaminar, ia.animacionIdle) = (Con<Animation>("modelo").gameObject, "caminar", "quieto");
	}

	void Mensaje(string mensaje) => ia.gameObject.SendMessage(mensaje, vida.GetComponent<Collider>());

	void Jugador(float z, string animacion)
	{
		vida.transform.position = new Vector3(0, 0, z);
		Host.Frame(0.1f);
		Assert.Equal(10, ia.GetComponent<NavMeshAgent>().destination.z);
		Assert.True(ia.modeloEnemigo.GetComponent<Animation>().IsPlaying(animacion));
	}

	[Fact]
	public void SigueAlJugadorCercaYSeQuedaQuietoLejos()
	{
		Jugador(10, "caminar");
		Jugador(30, "quieto");
	}

	[Fact]
	public void DentroDelTriggerQuita1a9Cada2a4s()
	{
		Mensaje("OnTriggerEnter");
		int golpes = 0, antes = 100;
		float ultimo = 0;
		for (int i = 0; i < 600; i++)
		{
			if (i % 10 == 5) // sale y vuelve a entrar con un ataque pendiente: sigue uno a la vez
			{
				Mensaje("OnTriggerExit");
				Mensaje("OnTriggerEnter");
			}
			Mensaje("OnTriggerStay");
			Host.Frame(0.1f);
			if (vida.cantidadVida == antes)
				continue;
			Assert.InRange(antes - vida.cantidadVida, 1, 9);
			Assert.InRange(Time.time - ultimo, 1.95f, 4.05f);
			(golpes, antes, ultimo) = (golpes + 1, vida.cantidadVida, Time.time);
		}
		Assert.InRange(golpes, 14, 30);
	}

	[Fact]
	public void SalirDelTriggerParaElDano()
	{
		Mensaje("OnTriggerEnter");
		Mensaje("OnTriggerStay");
		Mensaje("OnTriggerExit");
		Correr(5);
		int vidaAlSalir = vida.cantidadVida;
		Correr(20);
		Assert.Equal(vidaAlSalir, vida.cantidadVida);
	}
}
