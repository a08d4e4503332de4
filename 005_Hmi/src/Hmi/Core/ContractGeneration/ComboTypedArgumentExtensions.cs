/*
 * Converts combo typed arguments. ToViewModel copies every member into a view model item and marks
 * the one matching the current value. Cast converts each member's value to another type and builds
 * a new combo argument from the converted members, the same base argument and text resources.
 */
using System.Collections.Generic;
using System.Linq;
using HMI.Core.Utils;

namespace HMI.Core.ContractGeneration
{
    public static partial class ComboTypedArgumentExtensions
    {
        public static StandardComboViewModel<T> ToViewModel<T>(this IComboTypedArgument<T, IStandardComboMember<T>> self)
        {
            var viewModelItems = new List<ComboViewModelItem<T>>();
            ComboViewModelItem<T> selectedItem = null;

            foreach (var item in self.AllValues)
            {
                var viewModelItem = new ComboViewModelItem<T>(item.Name, item.Help, item.Value, item.ExtraInformation, item.Image);
                // If several items equal the current value, the last one is selected; if none
                // matches, selectedItem stays null.
                if(Equals(item.Value, self.Value))
                {
                    selectedItem = viewModelItem;
                }

                viewModelItems.Add(viewModelItem);
            }

            var viewModel = new StandardComboViewModel<T>(viewModelItems, selectedItem);
            return viewModel;
        }

        public static IStandardComboMember<R> Cast<T, R>(this IStandardComboMember<T> comboItem)
        {
            // Convert.ChangeType needs the value to convert to R, for example int 3 to long 3L,
            // and throws otherwise.
            var item = new StandardComboMember<R>
            {
                Name = comboItem.Name,
                Help = comboItem.Help,
                Value = (R) System.Convert.ChangeType(comboItem.Value, typeof(R)),
                ExtraInformation = comboItem.ExtraInformation,
                Image = comboItem.Image,
            };

            return item;
        }

        private static IEnumerable<IStandardComboMember<R>> Cast<T, R>(IEnumerable<IStandardComboMember<T>> items)
        {
            foreach (var item in items)
            {
                yield return item.Cast<T, R>();
            }
        }

        public static IComboTypedArgument<R, IStandardComboMember<R>> Cast<T, R>(this IComboTypedArgument<T, IStandardComboMember<T>> self)
        {
            // Casting self to TypedArgument<T> throws InvalidCastException for any other
            // implementation.
            var baseArgument = ((TypedArgument<T>) self).BaseArgument;
            var textResourceManager = ((TypedArgument<T>) self).TextResourceManager;

            // The lambda reads self.AllValues and re-casts every member on each lookup.
            var fromTypeConverter = new TypedArgumentConversion<R, IStandardComboMember<R>>((argument, value) => 
                Cast<T,R>(self.AllValues).GetItemByValue(value));

            var toTypeConverter = new TypedArgumentConversion<IStandardComboMember<R>, R>((argument, value) => value.Value);

            // The iterator is lazy, so each enumeration re-runs the conversions.
            var items = Cast<T,R>(self.AllValues);

            var comboTypedArgument = new ComboTypedArgument<R, IStandardComboMember<R>>(baseArgument, textResourceManager, fromTypeConverter, toTypeConverter, items);

            return comboTypedArgument;
        }
    }
}
