// The files without usings of their own rely on these.
global using System.Collections.Immutable;
global using GlmSharp;
global using glm = GlmSharp;
global using Eltador.RendererApi;
