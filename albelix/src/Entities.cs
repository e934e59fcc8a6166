/*
 * Holds slab and support entities and looks them up by their own id or by the id of the definition
 * they use.
 */
using System;
using System.Collections.Generic;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("entities")]
  public class Entities
    :xx_PolymorphList<Entity>
  {

    public Entities()
      : base(new Type[] {typeof(SlabEntity),typeof(SupportEntity)}) { }
    public Entity this[string id] {
      get {
        Entity ed=null;
        foreach (Entity el in this) {
          if (String.Equals(el.Id,id)) {
            ed=el;
            break;
          }
        }
        return ed;
      }
    }
    /// <summary>
    /// Returns every entity whose DefinitionId equals id by ordinal comparison, in list order, or
    /// an empty array when none does.
    /// </summary>
    public Entity[] GetByDefintionId(string id) {
      List<Entity> entities = new List<Entity>();
      foreach (Entity el in this) {
        if (String.Equals(el.DefinitionId,id))
          entities.Add(el);
      }
      return entities.ToArray();
    }
  }//Entities class
}
