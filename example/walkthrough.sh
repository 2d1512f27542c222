# Prints the player's commands for a whole game, from the skip screen through every puzzle of the
# crypt to the game-over and the restart: bash example/walkthrough.sh | dotnet run --project example
cat <<'EOF'
tap 512 50
wait 1
click buttoncredits
click creditsbg
click buttonstart
wait 1
hover door2move
click arrowRight
wait 1
click corner2
wait 1
hover tallthing2
click tallthing2
wait 0.5
click slab2move2
click sphere2
click capstone2
click potunbroken1
click potunbroken2
click notecollect3
click arrowBack
wait 1
click inner
wait 1
EOF
# The disks start at random: try every setting, pulling the lever at each, until it takes.
for outer in 1 2 3 4; do
  for middle in 1 2 3 4; do
    for inner in 1 2 3 4; do
      printf 'click switchback\nclick inner\nwait 1\n'
    done
    printf 'click middle\nwait 1\n'
  done
  printf 'click outer\nwait 1\n'
done
cat <<'EOF'
wait 6
where sphere3
click arrowBack
wait 1
click corner1
wait 1
click sphere3
click sphere6
click notecollect6
click arrowBack
wait 1
click arrowRight
wait 1
click arrowRight
wait 1
click corner3
wait 1
click tallthing1
wait 0.5
click slab2move1
click sphere1
click potunbroken3
click arrowBack
wait 1
click corner4
wait 1
click potunbroken4
click sphere4
click capstone
click notecollect5
click notecollect1
click arrowBack
wait 1
click grid
wait 1
click gbut1
click gbut4
click gbut6
click gbut7
click gbut10
click gbut11
click gbut13
click gbut16
click switchback
wait 6
click arrowBack
wait 1
click corner4
wait 1
click sphere5
click arrowBack
wait 1
click arrowLeft
wait 1
click isprite
click iitem8
hover button1
click button1
click isprite
click iitem9
click button2
wait 2
click number1l
click number1l
click number1l
click number2l
click number2l
click number3l
click number1r
click number3r
wait 2
click coffin
wait 1
hover key1
click key1
click notecollect2
click arrowBack
wait 1
click arrowLeft
wait 1
click box1
wait 1
click box1
click isprite
click iitem7
click box1
click arrowBack
wait 1
click arrowLeft
wait 1
click door2move
wait 1
click notecollect4
click isprite
click iitem13
click notebg
click isprite
wait 1
EOF
for sphere in 1 2 3 4 5 6; do
  printf 'click isprite\nclick iitem%s\nclick spherebut%s\n' $sphere $sphere
done
cat <<'EOF'
hover dooropenbut
click dooropenbut
click arrowForward
wait 1
click arrowForward
wait 4
where Flame1
where DustStorm
click ENDSTUFF
wait 2
where gameoverstuff
tap 640 50
EOF
