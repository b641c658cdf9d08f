/*
 * Fixed catalogue of universes, each an id and a display name, built in code rather than read from
 * any service.
 */
using System.Collections.Generic;

namespace NorviMex.Common.DataModels
{
    public class UniverseModelList
    {
        public static IEnumerable<UniverseModel> Load()
        {
            // Each call builds a new list of nineteen entries whose ids run from 0 to 18 in list
            // order, so each id equals its position; for example, id 10 is Jeanswear at index 10.
            // Changes to one result do not affect another call.
            return new List<UniverseModel>() { 
            new UniverseModel() {Id = 0, Name = "Activewear"},
            new UniverseModel() {Id = 1, Name = "Beachwear"},
            new UniverseModel() {Id = 2, Name = "Bisutería"},
            new UniverseModel() {Id = 3, Name = "Calzado/Marroquinería"},
            new UniverseModel() {Id = 4, Name = "Entidades Gubernamentales"},
            new UniverseModel() {Id = 5, Name = "Experiencial Retail"},
            new UniverseModel() {Id = 6, Name = "Hogar"},
            new UniverseModel() {Id = 7, Name = "Infantil"},
            new UniverseModel() {Id = 8, Name = "Insumos"},
            new UniverseModel() {Id = 9, Name = "Intimo"},
            new UniverseModel() {Id = 10, Name = "Jeanswear"},
            new UniverseModel() {Id = 11, Name = "Paquete Completo"},
            new UniverseModel() {Id = 12, Name = "Prendas de Control"},
            new UniverseModel() {Id = 13, Name = "Servicios Especializados"},
            new UniverseModel() {Id = 14, Name = "Summer Party"},
            new UniverseModel() {Id = 15, Name = "Textiles2"},
            new UniverseModel() {Id = 16, Name = "Vogue Talents Corner"},
            new UniverseModel() {Id = 17, Name = "Vogue Talents Joyería"},
            new UniverseModel() {Id = 18, Name = "Formal Casual"}
            };
            
        }
     }

    /// <summary>
    /// Plain holder with a settable id and name and no checks.
    /// </summary>
    public class UniverseModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
