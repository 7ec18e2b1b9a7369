/*
 * Keeps two shared static hashtables, both null until something assigns them.
 */
using System.Collections;

internal class VariableRegistry
{
  internal static Hashtable Lookup;
  internal static Hashtable Tables;

}
