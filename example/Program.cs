// The start: a console host doing Unity's part. Each line typed is a button's method name, which clicks
// it, or a number of frames and the keys held during them ("60 D"); then the scene is printed.
using System;
using System.Linq;
using UnityEngine;

Escenas.Cargar("1_Inicio");
Console.WriteLine(Escenas.Describir());
string linea;
while ((linea = Console.ReadLine()) != null)
{
    var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (partes.Length == 0)
    {
        continue;
    }
    if (!int.TryParse(partes[0], out int fotogramas))
    {
        if (!Escenas.Pulsar(partes[0]))
        {
            Console.WriteLine("No hay botón " + partes[0] + " en esta escena.");
            continue;
        }
    }
    else if (partes.Skip(1).All(t => Enum.TryParse(t, out KeyCode _)))
    {
        Motor.Correr(fotogramas, partes.Skip(1).Select(Enum.Parse<KeyCode>).ToArray());
    }
    else
    {
        Console.WriteLine("Teclas: A, D, LeftArrow, RightArrow, Escape.");
        continue;
    }
    if (Motor.salir)
    {
        break;
    }
    Console.WriteLine(Escenas.Describir());
}
