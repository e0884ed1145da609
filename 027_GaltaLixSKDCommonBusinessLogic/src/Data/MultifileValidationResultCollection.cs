/*
 * A list of MultifileValidationResult items that also keeps a dictionary from each item's
 * lower-cased file path to the item, so results can be found by path regardless of case. The
 * CollectionBase hooks keep the dictionary in step with every insert, replace, remove and clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace GaltaLix.SKD.Common.BusinessLogic.Data {
    public class MultifileValidationResultCollection : CollectionBase {
        private Dictionary<string, MultifileValidationResult> results = new Dictionary<string,MultifileValidationResult>();

        protected override void OnInsert(int index, object value) {
            // Rejects anything that is not a MultifileValidationResult before it enters the list.
            if (!(value is MultifileValidationResult)) {
                throw new ArgumentException(string.Format(
                    Properties.Resources.Ex_CollectionAllowedTypeFormat,
                    typeof(MultifileValidationResult)
                ));
            }
            base.OnInsert(index, value);
        }

        protected override void OnInsertComplete(int index, object value) {
            MultifileValidationResult result = (MultifileValidationResult)value;
            // A second result whose path differs only in case makes Add throw here, since the key
            // already exists.
            results.Add(result.FilePath.ToLower(), result);
            base.OnInsertComplete(index, value);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue) {
            string oldKey = ((MultifileValidationResult)oldValue).FilePath.ToLower();
            MultifileValidationResult result = (MultifileValidationResult)newValue;
            string newKey = result.FilePath.ToLower();
            // Adding the new key before removing the old one means a clash with another item's
            // path throws while the old entry is still in place.
            if (newKey != oldKey) {
                results.Add(newKey, result);
                results.Remove(oldKey);
            } else {
                results[newKey] = result;
            }
            base.OnSetComplete(index, oldValue, newValue);
        }

        protected override void OnRemoveComplete(int index, object value) {
            MultifileValidationResult validationResult = (MultifileValidationResult)value;
            results.Remove(validationResult.FilePath.ToLower());
            base.OnRemoveComplete(index, value);
        }

        protected override void OnClear() {
            results.Clear();
            base.OnClear();
        }

        public int Add(MultifileValidationResult multifileValidationResult) {
            return List.Add(multifileValidationResult);
        }

        public MultifileValidationResult this[int index] {
            get { return (MultifileValidationResult)List[index]; }
            set { List[index] = value; }
        }

        public MultifileValidationResult this[string filePath] {
            // Throws KeyNotFoundException for an unknown path; call Contains(string) first.
            get { return results[filePath.ToLower()]; }
        }

        public bool Contains(MultifileValidationResult multifileValidationResult) {
            return List.Contains(multifileValidationResult);
        }

        public bool Contains(string filePath) {
            return results.ContainsKey(filePath.ToLower());
        }
    }
}
