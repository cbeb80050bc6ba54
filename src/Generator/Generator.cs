// Stm.ExpConverter.cs imports "using Generator;". The generator types themselves live in
// namespace Flowgorithm, where the views use them by their bare names; this declaration only
// makes the imported namespace exist.
namespace Generator
{
}
