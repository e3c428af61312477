using UnityEngine;
using UnityStandardAssets.Cameras;
using Xunit;

public class MundoTests : Escena
{
	[Fact]
	public void PoolImprovisadoGeneraUnEnemigoA10s()
	{
		var pool = Con<PoolImprovisado>("generador");
		pool.transform.position = new Vector3(1, 2, 3);
		pool.ENEMIGO = Inactivo("Enemigo");
		Correr(9.9f);
		Assert.Null(GameObject.FindGameObjectWithTag("Enemigo"));
		Correr(0.2f);
		var enemigo = GameObject.FindGameObjectWithTag("Enemigo");
		Assert.Equal(3, enemigo.transform.position.z);
		enemigo.tag = "Visto";
		Correr(30);
		Assert.Null(GameObject.FindGameObjectWithTag("Enemigo"));
	}

	[Fact]
	public void CosaApolloAlternaLosMateriales()
	{
		var luz = Con<cosaApollo>("luz");
		var foco = Con<MeshRenderer>("foco");
		(luz.tiempo, luz.camara, luz.encendido, luz.apagado) = (1, foco.gameObject, new Material(), new Material());
		Correr(0.9f);
		Assert.Null(foco.material);
		Correr(0.2f);
		Assert.Same(luz.encendido, foco.material);
		Correr(1.1f);
		Assert.Same(luz.apagado, foco.material);
	}

	[Fact]
	public void EliminarProyectilLoDestruyeTrasSuEspera()
	{
		var p = Con<eliminarProyectil>("cohete");
		p.tiempoEspera = 2;
		Correr(1.9f);
		Assert.True(p.gameObject);
		Correr(0.2f);
		Assert.False(p.gameObject);
	}

	[Fact]
	public void RandomRotGiraSoloElPrimerEjeCada6a9s()
	{
		var giro = Con<Collider>("giro").gameObject.AddComponent<RandomRot>();
		giro.rotaX = giro.rotaY = true;
		int giros = 0;
		float ultimo = 0;
		for (int i = 0; i < 1200; i++)
		{
			float antes = giro.transform.localEulerAngles.x;
			Host.Frame(0.1f);
			if (giro.transform.localEulerAngles.x == antes || giros++ == 0)
				continue;
			Assert.InRange(Time.time - ultimo, 6f, 9.2f);
			ultimo = Time.time;
		}
		Assert.True(giro.GetComponent<Collider>().isTrigger);
		Assert.InRange(giros, 14, 20);
		Assert.Equal($"({360 - 10 * giros}.0, 0.0, 0.0)", giro.transform.localEulerAngles.ToString());
	}

	class Rig : PivotBasedCameraRig
	{
		public Transform Camara => m_Cam;
		public Transform Pivote => m_Pivot;
	}

	[Fact]
	public void PivotBasedCameraRigTomaElPadreDeLaCamaraComoPivote()
	{
		var rig = new GameObject("rig");
		var pivote = new GameObject("pivote");
		pivote.transform.SetParent(rig.transform);
		var camara = Con<Camera>("camara");
		camara.transform.SetParent(pivote.transform);
		var r = rig.AddComponent<Rig>();
		Assert.Same(camara.transform, r.Camara);
		Assert.Same(pivote.transform, r.Pivote);
	}

	[Fact]
	public void DisparoDralaliaLanzaDosCohetesHaciaDelante()
	{
		var trampa = Con<disparoDralalia>("trampa");
		trampa.transform.localEulerAngles = new Vector3(0, 90, 0);
		trampa.proyectil = Inactivo("Cohete").AddComponent<Rigidbody>();
		trampa.lugarInstantiate1 = new GameObject("lugar1");
		trampa.lugarInstantiate2 = new GameObject("lugar2");
		trampa.lugarInstantiate2.transform.position = new Vector3(0, 5, 0);
		trampa.gameObject.SendMessage("OnTriggerEnter", Con<Collider>("jugador"));
		foreach (var y in new[] { 0, 5 })
		{
			var cohete = GameObject.FindGameObjectWithTag("Cohete");
			Assert.Equal(y, cohete.transform.position.y);
			Assert.Equal(10, cohete.GetComponent<Rigidbody>().velocity.x, 3);
			cohete.tag = "Visto";
		}
		Assert.Null(GameObject.FindGameObjectWithTag("Cohete"));
	}

	recogerMunicion Caja()
	{
		var caja = Con<recogerMunicion>("caja");
		(caja.botonRecoger, caja.armaAñadir, caja.Objeto) = (KeyCode.E, Con<Disparo>("arma").gameObject, new GameObject("municion"));
		var reaparece = caja.gameObject.AddComponent<Reaparece>();
		(reaparece.Objeto, reaparece.tiempoReaparecer) = (caja.Objeto, 2);
		return caja;
	}

	[Fact]
	public void RecogerMunicionSumaUnCartuchoYReaparece()
	{
		var caja = Caja();
		caja.gameObject.SendMessage("OnTriggerEnter", Con<Collider>("jugador"));
		Pulsar(KeyCode.E);
		Pulsar(KeyCode.E); // ya recogida: no suma otra vez
		Assert.Equal(1, caja.armaAñadir.GetComponent<Disparo>().cantidadCartuchos);
		Correr(1.7f);
		Assert.False(caja.Objeto.active);
		Correr(0.3f);
		Assert.True(caja.Objeto.active);
	}

	[Fact]
	public void RecogerMunicionSinNadieDentroNoHaceNada()
	{
		var caja = Caja();
		Pulsar(KeyCode.E);
		Assert.Equal(0, caja.armaAñadir.GetComponent<Disparo>().cantidadCartuchos);
		Assert.True(caja.Objeto.active);
	}

	[Fact]
	public void TiempoCuentaAtrasYVuelveA10()
	{
		var t = Con<tiempo>("cuenta");
		(t.esperar, t.cambiar, t.texto) = (1, true, Con<TextMesh>("texto").gameObject);
		Host.Frame(0.1f);
		Assert.Equal("1", Texto(t.texto));
		Correr(1.1f);
		Assert.Equal("0", Texto(t.texto));
		Correr(1.2f);
		Assert.Equal("10", Texto(t.texto));
	}
}
