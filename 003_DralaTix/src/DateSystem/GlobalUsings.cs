// Names the first commit uses for types that stand here under another name: each alias points
// its callers at the one type that does the work.
global using PatternSeparatorChangedEventArgs = DralaTix.DateSystem.SeparatorChangedEventArgs;
global using OrderChangedEventArgs = DralaTix.DateSystem.PatternOrderChangedEventArgs;
global using SpecifierChangedEventArgs = DralaTix.DateSystem.PatternSpecifierChangedEventArgs<object>;
global using DateTimeYearSpecifier = DralaTix.DateSystem.YearSpecifier;
global using DateTimeMonthSpecifier = DralaTix.DateSystem.MonthSpecifier;
global using DateTimeDaySpecifier = DralaTix.DateSystem.DaySpecifier;
global using DateTimeMeridiemSpecifier = DralaTix.DateSystem.MeridiemOfDaySpecifier;
global using DateTimeMinuteSpecifier = DralaTix.DateSystem.MinuteSpecifier;
global using DateTimeSecondSpecifier = DralaTix.DateSystem.SecondSpecifier;
global using DateTimeMillisecondSpecifier = DralaTix.DateSystem.MillisecondSpecifier;
