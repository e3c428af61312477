// Hace la parte del motor: pone una escena del juego, como el editor, y la corre 60 s a 50 cuadros por segundo.
using System;
using System.Collections.Generic;
using UnityEngine;

GameObject Objeto(string nombre, Transform padre = null, bool activo = true)
{
	var o = new GameObject(nombre);
	o.transform.SetParent(padre);
	o.SetActive(activo);
	return o;
}
string Texto(GameObject o) => o.GetComponent<TextMesh>().text;
GameObject ConTexto(string nombre, Transform padre = null)
{
	var o = Objeto(nombre, padre);
	o.AddComponent<TextMesh>();
	return o;
}

// el jugador
var player = Objeto("Jugador");
player.tag = "Player";
player.transform.position = new Vector3(0, 0, 2);
var colJugador = player.AddComponent<Collider>();
var vida = player.AddComponent<vidaJugador>();
vida.cantidadVida = 100;
var control = player.AddComponent<controlador>();
control.velocidadCaminar = 150000;
var cabeza = player.AddComponent<movimientoCabeza>();
cabeza.velocidad = 1;
player.AddComponent<MouseLook>();
var efectos = Objeto("Efectos", player.transform);
efectos.AddComponent<Animation>();
var j = player.AddComponent<jugador>();
j.sueno = 52; j.tiempoMenosSueno = 5; j.suenoQuitarXTiempo = 1; j.valorSueno = ConTexto("HUDSueno");
j.hambre = 100; j.tiempoMenosHambre = 8; j.HambreQuitarXTiempo = 2; j.valorHambre = ConTexto("HUDHambre");
j.sed = 100; j.tiempoMenosSed = 6; j.sedQuitarXTiempo = 3; j.valorSed = ConTexto("HUDSed");
j.AnimacionSueño = new[] { "cansado1", "cansado2", "cansado3", "cansado4", "despierto" };
j.efectos = efectos; j.tiempoMaximo = 10; j.player = player; j.cabeza = cabeza;
var fps = Objeto("PrimeraPersona", player.transform);
var tps = Objeto("TerceraPersona", player.transform, false);
var armas = Objeto("Armas", player.transform, false);
var disparo = Objeto("Escopeta", armas.transform).AddComponent<Disparo>();
disparo.cantidadCartuchos = 2;
var cambio = player.AddComponent<CambioCamara>();
cambio.jugadorFPS = fps; cambio.jugadorTPS = tps; cambio.armas = armas; cambio.teclaUsar = KeyCode.C;

// el reloj, las camaras que se funden, la cama con su selector de hora y la comida
var reloj = Objeto("Reloj").AddComponent<Reloj>();
reloj.horas = 21; reloj.minutos = 30;
var camara = Objeto("Camara");
camara.AddComponent<Camera>();
camara.AddComponent<Animation>();
var camaraDormir = Objeto("CamaraDormir");
camaraDormir.AddComponent<Animation>();
var selector = Objeto("SelectorHora", null, false);
var boton = ConTexto("BotonDormir", selector.transform);
var dormir = boton.AddComponent<tiempoDormir>();
dormir.tiempoHoras = 7; dormir.tiempoMinutos = 5;
dormir.ObjHora = ConTexto("Hora", selector.transform);
dormir.ObjMinutos = ConTexto("Minutos", selector.transform);
eventos Lugar(string nombre)
{
	var e = Objeto(nombre).AddComponent<eventos>();
	e.jugador = player; e.camara = camara; e.camaraObjetoDormir = camaraDormir; e.objetoDormir = selector;
	e.RelojPrincipal = reloj.gameObject; e.fadeIn = "fadeIn"; e.fadeOut = "fadeOut"; e.tiempoEsperar = 3;
	return e;
}
var cama = Lugar("Cama");
cama.dormir = true;
dormir.cama = cama.gameObject;
var comida = Lugar("Comida");
comida.comida = true; comida.tiempoAñadirComida = 1;

// la cuenta atras y el generador del enemigo
var cuenta = Objeto("Cuenta").AddComponent<tiempo>();
cuenta.esperar = 10; cuenta.cambiar = true; cuenta.texto = ConTexto("TextoCuenta");
var enemigo = Objeto("Enemigo", null, false);
enemigo.tag = "Enemigo";
enemigo.AddComponent<NavMeshAgent>();
var ia = enemigo.AddComponent<IAenemigo>();
ia.modeloEnemigo = Objeto("Modelo", enemigo.transform);
ia.modeloEnemigo.AddComponent<Animation>();
ia.animacionCaminar = "caminar"; ia.animacionIdle = "quieto";
var generador = Objeto("Generador");
generador.transform.position = new Vector3(0, 0, 15);
generador.AddComponent<PoolImprovisado>().ENEMIGO = enemigo;

// la caja de municion, la trampa de cohetes, la luz, lo que gira y el fade
var caja = Objeto("CajaMunicion");
var municion = Objeto("Municion", caja.transform);
var recoger = caja.AddComponent<recogerMunicion>();
recoger.botonRecoger = KeyCode.E; recoger.armaAñadir = disparo.gameObject; recoger.Objeto = municion;
var reaparece = caja.AddComponent<Reaparece>();
reaparece.Objeto = municion; reaparece.tiempoReaparecer = 5;
var cohete = Objeto("Cohete", null, false);
cohete.tag = "Cohete";
cohete.AddComponent<eliminarProyectil>().tiempoEspera = 3;
var trampa = Objeto("Trampa");
trampa.transform.localEulerAngles = new Vector3(0, 90, 0);
var dralalia = trampa.AddComponent<disparoDralalia>();
dralalia.proyectil = cohete.AddComponent<Rigidbody>();
dralalia.lugarInstantiate1 = Objeto("Lugar1", trampa.transform);
dralalia.lugarInstantiate2 = Objeto("Lugar2", trampa.transform);
var foco = Objeto("Foco");
foco.AddComponent<MeshRenderer>();
var luz = Objeto("Luz").AddComponent<cosaApollo>();
luz.tiempo = 2; luz.camara = foco; luz.encendido = new Material { name = "encendido" }; luz.apagado = new Material { name = "apagado" };
var giro = Objeto("Giratorio");
giro.AddComponent<Collider>();
giro.AddComponent<RandomRot>().rotaY = true;
var fade = Objeto("Fade").AddComponent<Fading>();
fade.textura = new Texture2D();

// lo que el jugador provoca, y cuando
GameObject contacto = null; // el enemigo en cuyo trigger esta el jugador
var momentos = new List<(float t, string que, Action accion)>
{
	(0, "inicio", null),
	(2, "C: tercera persona", () => Input.Press(KeyCode.C)),
	(4, "C: primera persona", () => Input.Press(KeyCode.C)),
	(5, "caja de municion + E", () => { caja.SendMessage("OnTriggerEnter", colJugador); Input.Press(KeyCode.E); }),
	(8, "sale de la caja, trampa", () => { caja.SendMessage("OnTriggerExit", colJugador); trampa.SendMessage("OnTriggerEnter", colJugador); }),
	(12, "comida + E", () => { comida.gameObject.SendMessage("OnTriggerEnter", colJugador); Input.Press(KeyCode.E); }),
	(20, "sale de la comida, cama + E", () => { comida.gameObject.SendMessage("OnTriggerExit", colJugador); cama.gameObject.SendMessage("OnTriggerEnter", colJugador); Input.Press(KeyCode.E); }),
	(21, "selector", null),
	(22, "clic en el selector", () => boton.SendMessage("OnMouseDown")),
	(25, "sale de la cama, enemigo", () => { cama.gameObject.SendMessage("OnTriggerExit", colJugador); contacto = GameObject.FindGameObjectWithTag("Enemigo"); contacto.SendMessage("OnTriggerEnter", colJugador); }),
	(35, "sale del enemigo", () => { contacto.SendMessage("OnTriggerExit", colJugador); contacto = null; }),
	(36, "mueve el raton", () => { Input.SetAxis("Mouse X", 0.1f); Input.SetAxis("Mouse Y", 0.1f); }),
	(40, "fade hacia fuera", () => fade.comenzarFade(1)),
	(42, "nivel cargado", () => fade.gameObject.SendMessage("OnLevelWasLoaded", 1)),
};
for (int s = 10; s <= 60; s += 10)
	momentos.Add((s, "", null));

for (int cuadro = 0; cuadro <= 3000; cuadro++)
{
	var m = momentos.Find(x => Math.Abs(x.t - cuadro * 0.02f) < 0.01f);
	m.accion?.Invoke();
	contacto?.SendMessage("OnTriggerStay", colJugador);
	Host.Frame(0.02f);
	if (m.que == null)
		continue;
	var e = GameObject.FindGameObjectWithTag("Enemigo");
	var r = GameObject.FindGameObjectWithTag("Cohete");
	Console.WriteLine($"{Time.time,4:F0}s {m.que,-28}| reloj {reloj.horas:00}:{reloj.minutos:00}"
		+ (selector.active ? $" selector {Texto(dormir.ObjHora)}:{Texto(dormir.ObjMinutos)}" : "")
		+ $" | hambre {Texto(j.valorHambre)} sueño {Texto(j.valorSueno)} sed {Texto(j.valorSed)} paso {control.velocidadCaminar} cabeza {cabeza.velocidad}"
		+ $" | vida {vida.cantidadVida} cartuchos {disparo.cantidadCartuchos} municion {(municion.active ? "si" : "no")}"
		+ $" | vista {(fps.active ? "1ª" : "3ª")} armas {(armas.active ? "si" : "no")} mirada {player.transform.localEulerAngles}"
		+ $" | enemigo {(e ? e.GetComponent<NavMeshAgent>().destination + (e.GetComponent<IAenemigo>().modeloEnemigo.GetComponent<Animation>().IsPlaying("caminar") ? " camina" : " quieto") : "no")}"
		+ $" | cohete {(r ? r.GetComponent<Rigidbody>().velocity : "no")} | luz {foco.GetComponent<MeshRenderer>().material?.name ?? "-"}"
		+ $" | giro {giro.transform.localEulerAngles.y:F1} | fade {GUI.color.a:F2} | cuenta {Texto(cuenta.texto)}");
}
