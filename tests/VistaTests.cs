/*
 * Tests the player's view scripts through the Escena helpers: the camera switch between first- and
 * third-person objects with a one-second cooldown, mouse look rotation for each axis mode, and the
 * screen fade's alpha over time. Each test builds its objects, feeds keys, mouse axes or frame
 * time, then checks active flags, Euler angles or GUI colour.
 */
using UnityEngine;
using Xunit;

public class VistaTests : Escena
{
	CambioCamara Cambio()
	{
		var c = Con<CambioCamara>("jugador");
		(c.teclaUsar, c.jugadorFPS, c.jugadorTPS, c.armas) = (KeyCode.C, new GameObject("fps"), Inactivo("tps"), Inactivo("armas"));
		// Pressing once leaves each test starting in third person with weapons shown.
		Pulsar(KeyCode.C);
		return c;
	}

	[Fact]
	public void CambioCamaraPasaATerceraYVuelve()
	{
		var c = Cambio();
		Assert.Equal((false, true, true), (c.jugadorFPS.active, c.jugadorTPS.active, c.armas.active));
		Correr(1);
		Pulsar(KeyCode.C);
		Assert.Equal((true, false, false), (c.jugadorFPS.active, c.jugadorTPS.active, c.armas.active));
	}

	[Fact]
	public void CambioCamaraNoVuelveAntesDeUnSegundo()
	{
		var c = Cambio();
		// Half a second is under the cooldown, so the next press is ignored.
		Correr(0.5f);
		Pulsar(KeyCode.C);
		Assert.True(c.jugadorTPS.active);
	}

	[Theory]
	[InlineData(MouseLook.RotationAxes.MouseXAndY, 2, "(330.0, 55.0, 0.0)")]
	[InlineData(MouseLook.RotationAxes.MouseX, 2, "(0.0, 55.0, 0.0)")]
	[InlineData(MouseLook.RotationAxes.MouseY, -10, "(60.0, 40.0, 0.0)")]
	public void MouseLookGiraCabeceaYLimitaElCabeceoSegunSusEjes(MouseLook.RotationAxes ejes, float ratonY, string angulos)
	{
		var m = Con<Rigidbody>("jugador").gameObject.AddComponent<MouseLook>();
		m.axes = ejes;
		m.transform.localEulerAngles = new Vector3(0, 40, 0);
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", ratonY);
		Host.Frame(0.1f);
		Assert.True(m.GetComponent<Rigidbody>().freezeRotation);
		Assert.Equal(angulos, m.transform.localEulerAngles.ToString());
	}

	[Fact]
	public void FadingEmpiezaOpacoYSeAclara()
	{
		var f = Con<Fading>("fade");
		Host.Frame(0.5f);
		Assert.Equal((0.6f, -1000), (GUI.color.a, GUI.depth));
		Assert.Equal(0.8f, f.comenzarFade(1));
	}

	[Fact]
	public void FadingSeQuedaEntre0y1YSeAclaraTrasCargarUnNivel()
	{
		var f = Con<Fading>("fade");
		Host.Run(2, 0.5f);
		Assert.Equal(0, GUI.color.a);
		f.comenzarFade(1);
		Host.Run(2, 0.5f);
		Assert.Equal(1, GUI.color.a);
		// A level load restarts the fade from opaque, so alpha again reads 0.6 after half a
		// second.
		f.gameObject.SendMessage("OnLevelWasLoaded", 1);
		Host.Frame(0.5f);
		Assert.Equal(0.6f, GUI.color.a, 3);
	}
}
