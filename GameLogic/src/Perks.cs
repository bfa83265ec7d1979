/// <summary>
/// Perk frame styles: levels and slot states first, rarity colours from Common (6).
/// </summary>
public enum Perks {
    lvl1, // лвл 1
    lvl2, // лвл 2
    lvl3, // лвл 3
    passive, // пассивный
    emptyFrame, // рамка без перка с открытым дополнительным слотом
    empty,  // фон пустого слота
    Common,
    Rare, // синий
    Unique, // фиолетвоый
    Legendary, // красный лвл
    Superior // оранжевый лвл
}
