using UnityEngine;
using Xunit;

public class TiempoTests : Escena
{
	[Fact]
	public void CuentaAtrasUnoPorSegundoYVuelveA10()
	{
		var t = Con<tiempo>("cuenta");
		t.esperar = 1;
		t.cambiar = true;
		var texto = t.texto = Con<TextMesh>("texto").gameObject;
		Host.Frame(0.1f);
		Assert.Equal("1", texto.GetComponent<TextMesh>().text);
		Host.Run(1.1f, 0.1f);
		Assert.Equal("0", texto.GetComponent<TextMesh>().text);
		Host.Run(1.2f, 0.1f);
		Assert.Equal("10", texto.GetComponent<TextMesh>().text);
	}
}
