/*
 * Runs one ride while GameData.gameState is GamePlay. Each frame the rider speeds up toward its
 * cap, slides sideways with the tilt inside the road, and moves along z with the camera at its
 * starting offset; then the traffic is moved, scored, checked for a crash and refilled ahead.
 * Traffic cars are copies of the cars prefabs, kept in one list that the weapons and destroyAll
 * also remove from. A crash changes the state, which stops Update at its first line.
 */
using System.Collections.Generic;
using UnityEngine;
// the rider: rides forward through the traffic, steered by the tilt; the three weapons act on the traffic
public class Moto : MonoBehaviour {
    public GameObject[] cars;
    public float maxForwardMoveSpeed = 50f;
    public float forwardAcceleration = 1f;
    public float sideMoveSpeed = 10f;
    /// <summary>
    /// Lanes are centred on the rider's starting x. With 3 lanes 3 wide, the centres are at -3, 0
    /// and +3 from it, and the rider is held within that span.
    /// </summary>
    public int laneCount = 3;
    public float laneWidth = 3f;
    public float carLength = 4f;
    public float carMoveSpeed = 10f;
    public float carSpace = 16f;
    public float speedUpSeconds = 20f;
    public float crashSlowDown = 30f;
    public float grenadeRadius = 2.5f;
    public float forwardMoveSpeed = 20f;
    public float score;
    public float playTime;
    public float playDistance;
    public float gameOverPassedTime;
    public int timesScore = 1;
    public int doSpeedUpIndex = -1;
    /// <summary>
    /// Set in order from index 0, one flag per speed-up. After the tenth, doSpeedUpIndex stays at
    /// 9.
    /// </summary>
    public bool[] isDoSpeedUp = new bool[10];
    private List<GameObject> trafficCars = new List<GameObject>();
    private float roadX;
    private float nextCarZ;
    private float nextSpeedUpTime;
    private float wheelTimeEndTime;
    private Transform gameCamera;
    private Vector3 cameraOffset;
    private void Start() {
        roadX = transform.position.x;
        nextCarZ = transform.position.z + carSpace;
        nextSpeedUpTime = speedUpSeconds;
        gameCamera = GameObject.Find("Main Camera").transform;
        cameraOffset = gameCamera.position - transform.position;
        setBWeiQi(true, false);
    }
    private void Update() {
        if (GameData.gameState != GAMESTATE.GamePlay) {
            return;
        }
        playTime += Time.deltaTime;
        // From 20, at 1 per second, the speed reaches the cap of 50 after 30 seconds of ride.
        forwardMoveSpeed = Mathf.Min(maxForwardMoveSpeed, forwardMoveSpeed + forwardAcceleration * Time.deltaTime);
        float edge = (laneCount - 1) * laneWidth / 2f;
        Vector3 position = transform.position;
        position.x = Mathf.Clamp(position.x + Input.acceleration.x * sideMoveSpeed * Time.deltaTime, roadX - edge, roadX + edge);
        moveForward(position);
        // With 20 seconds per step, the first comes at 20 s (two points per car) and the next at
        // 40 s. playTime only advances in GamePlay, so pauses don't count.
        if (playTime >= nextSpeedUpTime) {
            nextSpeedUpTime += speedUpSeconds;
            timesScore++;
            if (doSpeedUpIndex < isDoSpeedUp.Length - 1) {
                isDoSpeedUp[++doSpeedUpIndex] = true;
            }
        }
        moveTraffic();
    }
    private void moveForward(Vector3 position) {
        position.z += forwardMoveSpeed * Time.deltaTime;
        playDistance += forwardMoveSpeed * Time.deltaTime;
        transform.position = position;
        gameCamera.position = position + cameraOffset;
    }
    private void moveTraffic() {
        // Cars drive forward slower than the rider, so it overtakes them, and they stand still
        // during wheel time. nextCarZ moves with them so that new cars keep their spacing.
        float carMove = playTime < wheelTimeEndTime ? 0f : carMoveSpeed * Time.deltaTime;
        nextCarZ += carMove;
        foreach (GameObject car in trafficCars.ToArray()) {
            Vector3 position = car.transform.position;
            position.z += carMove;
            car.transform.position = position;
            if (position.z < transform.position.z - GameData.trackLength) {
                score += timesScore;
                trafficCars.Remove(car);
                Destroy(car);
            } else if (inMyLane(car) && Mathf.Abs(position.z - transform.position.z) < carLength) {
                crash();
                return;
            }
        }
        while (nextCarZ < transform.position.z + GameData.trackMaxLength) {
            int lane = Random.Range(0, laneCount);
            // The lane's offset from the centre: with 3 lanes, lane 0 gives (0 - 1) * 3 = -3 and
            // lane 2 gives +3.
            Vector3 position = new Vector3(roadX + (lane - (laneCount - 1) / 2f) * laneWidth, transform.position.y, nextCarZ);
            trafficCars.Add(Instantiate(cars[Random.Range(0, cars.Length)], position, Quaternion.identity) as GameObject);
            nextCarZ += carSpace;
        }
    }
    private void crash() {
        GameData.gameState = GAMESTATE.GameOver;
        gameOverPassedTime = Time.time;
        GameData.saveScore(score);
        Messenger.Broadcast("StopGamePlayAudio");
    }
    private bool inMyLane(GameObject car) {
        return Mathf.Abs(car.transform.position.x - transform.position.x) < laneWidth / 2f;
    }
    private bool isAhead(GameObject car) {
        return car.transform.position.z > transform.position.z;
    }
    private void destroyCars(System.Predicate<GameObject> hit) {
        foreach (GameObject car in trafficCars.FindAll(hit)) {
            trafficCars.Remove(car);
            Destroy(car);
        }
    }
    public float getSpeedPercentage() {
        return forwardMoveSpeed / maxForwardMoveSpeed;
    }
    // bursts at the nearest car ahead: every car within grenadeRadius of it goes
    public void setThrowGrenade() {
        if (GameData.grenadeCount <= 0) {
            return;
        }
        GameData.saveGrenade(GameData.grenadeCount - 1);
        GameObject nearest = null;
        foreach (GameObject car in trafficCars) {
            // Picks the car ahead with the smallest z. The grenade is spent even when no car is
            // ahead.
            if (isAhead(car) && (nearest == null || car.transform.position.z < nearest.transform.position.z)) {
                nearest = car;
            }
        }
        if (nearest != null) {
            Vector3 burst = nearest.transform.position;
            // With a 2.5 radius and lanes 3 wide, a car level with the target in the next lane (3
            // away) survives.
            destroyCars(car => Vector3.Distance(car.transform.position, burst) <= grenadeRadius);
        }
    }
    // the shot goes ahead along the rider's lane: every car it meets goes
    public void setShootParticleBomb() {
        if (GameData.particleBombCount <= 0) {
            return;
        }
        GameData.saveParticleBomb(GameData.particleBombCount - 1);
        destroyCars(car => isAhead(car) && inMyLane(car));
    }
    // every car stops for GameData.wheelTimeTime seconds of the ride
    public void startWheelTime() {
        if (GameData.wheelTimeCount <= 0) {
            return;
        }
        GameData.saveWheelTime(GameData.wheelTimeCount - 1);
        // The end is counted in playTime, so time spent paused does not use up wheel time.
        wheelTimeEndTime = playTime + GameData.wheelTimeTime;
    }
    /// <summary>
    /// Each call loses crashSlowDown per second of frame time, down to 0, and still moves the rider
    /// and camera forward, without the tilt.
    /// </summary>
    public void crashMoveForwardAlitte() {
        forwardMoveSpeed = Mathf.Max(0f, forwardMoveSpeed - crashSlowDown * Time.deltaTime);
        moveForward(transform.position);
    }
    public void destroyAll() {
        destroyCars(car => true);
    }
    // the exhaust (尾气) effects: the ride's and the standing moto's
    public void setBWeiQi(bool bWeiQi, bool bIdleWeiQi) {
        foreach (Transform child in transform) {
            if (child.name.Equals("WeiQi")) {
                child.gameObject.SetActive(bWeiQi);
            } else if (child.name.Equals("IdleWeiQi")) {
                child.gameObject.SetActive(bIdleWeiQi);
            }
        }
    }
}
