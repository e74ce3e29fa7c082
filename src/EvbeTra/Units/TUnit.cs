/*
 * Declares unit categories, an error kind for operations on them, and a flat list of unit kinds,
 * all as enums whose implicit values count up from zero.
 */
namespace EvbeTra.Units
{
    public enum UnitGroup
    {
        Nil,
        Length,
        Weight,
        Temperature,
        Pressure,
        Energie,
        Power,
        Time,
        Force,
        High
    }

    /// <summary>
    /// NoError is 0, so default(GroupError) reports no error.
    /// </summary>
    public enum GroupError
    {
        NoError,
        DimensionError,
        GroupError
    }

    /// <summary>
    /// No value here links a UnitType to its UnitGroup, so a unit's group cannot be read from its
    /// value. Inserting a member shifts every later value: Meter is 4 and High is 58.
    /// </summary>
    public enum UnitType
    {
        Nil,
        Micron,
        MilliMeter,
        CentiMeter,
        Meter,
        KiloMeter,
        Inches,
        Feet,
        Yards,
        Miles,
        Fathoms,
        NauticalMiles,
        AstronomicUnits,
        Thou,
        Acres,
        Hectares,
        Litre,
        ImperialGallon,
        USLiquidGallon,
        USDryGallon,
        Grams,
        MilliGrams,
        KiloGrams,
        Tonnes,
        KiloTonnes,
        MegaTonnes,
        GigaTonnes,
        Ounces,
        Pounds,
        ShortTonnes,
        LongTonnes,
        Kelvin,
        Bar,
        Pascal,
        KiloPascal,
        MillimeterOfMercury,
        Atmospheres,
        PoundPerSquareInch,
        Joules,
        KiloJoules,
        Calories,
        KiloCalories,
        BritishThermalUnit,
        ElectronVolts,
        Watts,
        KiloWatts,
        HorsePower,
        PferdeStaerke,
        PicoSecond,
        NanoSecond,
        MicroSecond,
        MilliSecond,
        Second,
        Minute,
        Hour,
        Day,
        Newton,
        PoundForce,
        High
    }
}
