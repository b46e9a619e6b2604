using UnityEngine;

// The different types of ad networks
public enum AdNetworkQueueType { RoundRobin = 1, Priority };
