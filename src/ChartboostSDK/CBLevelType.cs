namespace ChartboostSDK
{
    /// <summary>
    /// Numbering starts at 1 and there is no 0 member, so default(CBLevelType) is not a named
    /// value. Pass one of these explicitly; an unset field will not match any of them.
    /// </summary>
    public enum CBLevelType
    {
        //
        // Progression type representing the user reaching their highest level yet
        // E.g. normal game progression, Chapter 2, Level 12
        //
        HIGHEST_LEVEL_REACHED = 1,

        //
        // Progression type representing the user reaching a record level or score
        // within a specific part of the App
        // E.g. Jetpack Jump, 12000 meters
        //
        CURRENT_AREA = 2,

        //
        // Progression type representing the user reaching a record level for a
        // specific character/vehicle/item within the game
        // E.g. Ice Cream Truck, Level 130
        //
        CHARACTER_LEVEL = 3,

        //
        // Progression type representing the user reaching any level that is not
        // the users highest level, per sequential gameplay progression rules
        // E.g. Chapter 1, Level 12 (When current progression is Chapter 4, Level 7)
        //
        OTHER_SEQUENTIAL = 4,

        //
        // Progression type representing the user reaching any level that is not
        // the users highest level, per none-sequential gameplay progression rules
        // E.g. Stage 9, Boss 3 (When current progression is Stage 1, Level 3)
        //
        OTHER_NONSEQUENTIAL = 5
    }
}
