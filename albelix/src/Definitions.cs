/*
 * Holds object definitions of the two listed types, SlabDefinition and SupportDefinition, and
 * finds them by id or by type.
 */
using System;
using System.Collections.Generic;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("definitions")]
  public class Definitions
    : xx_PolymorphList<ObjectDefinition>
  {

    public Definitions()
      : base(new Type[] {typeof(SlabDefinition),typeof(SupportDefinition)}) { }
    public ObjectDefinition this[string id] {
      get {
        ObjectDefinition oid=null;
        foreach (ObjectDefinition el in this) {
          // String.Equals compares ordinally and case-sensitively. The first match wins, and the
          // result is null when none matches.
          if (String.Equals(el.Id,id)) {
            oid=el;
            break;
          }
        }
        return oid;
      }
    }
    public T[] GetDefinitions<T>() where T:ObjectDefinition {
      return GetDefinitions<T>(null);
    }
    /// <summary>
    /// Keeps only elements of type T that also pass match when it is given, in list order. A null
    /// match keeps all of them, and no hit yields an empty array.
    /// </summary>
    public T[] GetDefinitions<T>(Predicate<T> match) where T:ObjectDefinition {
      List<T> definitions = new List<T>();
      foreach (ObjectDefinition el in this) {
        T d=el as T;
        if (d!=null) {
          bool b=true;
          if (match!=null) b=match(d);
          if (b) definitions.Add(d);
        }
      }
      return definitions.ToArray();
    }

  }//Definitions class
}//namespace albelix.Xml
