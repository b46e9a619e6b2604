using UnityEngine;

// How a customer pays
public enum PaymentMode { Cash, Card };
