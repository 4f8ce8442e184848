// Names the SDK files use without importing them.
// NorrotecEnums.X is the enum X of Norrotec.SDK.Models (the same types, not copies).
global using NorrotecEnums = Norrotec.SDK.Models;
// [Description("…")] on the response models is the framework's attribute.
global using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
