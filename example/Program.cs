using System;
using System.Collections.Generic;
using EvbeTra;
using GeometricClasses;

// "result -> inputs": the Token takes the asked value.
Number command = new Number();
command.Read("A -> r");
Token area = new Token();
area.Circle(new List<Number> { command, new Number(2.0) });
Console.WriteLine("Circle, A -> r with r = 2: A = " + area.Val);

// Plain values fill the names of DefaultProperty, "r,h"; the Token then holds the cone.
Token token = new Token();
token.Cone(new List<Number> { new Number(3.0), new Number(4.0) });
Cone cone = (Cone)token.MathClassObj;
Console.WriteLine("Cone with r = 3, h = 4: L = " + cone.L.Value.Val + ", V = " + cone.V.Value.Val + ", S = " + cone.S.Value.Val);
