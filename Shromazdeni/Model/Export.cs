// Control/Svj.cs imports this namespace; nothing from it is used, so it is declared empty.
namespace Shromazdeni.Model.Export
{
}
