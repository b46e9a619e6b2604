using UnityEngine;

// Where the ordered item is: on its rack, on the table, priced and ready to pack, in the bag
public enum OrderItemStatus { onRack, onTable, readyToPack, Packed };
